/*
 * Pairs a nullable int key with a UID string, with no logic.
 */
namespace OBVOTIX.Model
{
    public class TBL_CARIKART_PERSONEL_DEVICE_UID
    {
        public int ID { get; set; }
        public int? CARIKART_PERSONEL_ID { get; set; }
        public string UID { get; set; }
    }
}
