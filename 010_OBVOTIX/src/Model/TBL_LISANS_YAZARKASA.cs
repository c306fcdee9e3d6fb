/*
 * A string value and a nullable key, tied to LISANS_ID, with no logic.
 */
namespace OBVOTIX.Model
{
    public class TBL_LISANS_YAZARKASA
    {
        public int ID { get; set; }
        public int? LISANS_ID { get; set; }
        public string YAZARKASA_SICIL_NO { get; set; }
        public int? YAZARKASA_MARKA_ID { get; set; }
    }
}
