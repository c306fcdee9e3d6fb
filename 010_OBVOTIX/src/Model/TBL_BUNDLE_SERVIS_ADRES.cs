/*
 * Three settable properties with no logic; BUNDLE_ID is a string, not an int.
 */
namespace OBVOTIX.Model
{
    public class TBL_BUNDLE_SERVIS_ADRES
    {
        public int ID { get; set; }
        public string BUNDLE_ID { get; set; }
        public string SERVIS_BILGISI { get; set; }
    }
}
