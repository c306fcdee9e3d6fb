/*
 * Links records by four nullable int keys; ID is long, unlike the int IDs of most sibling classes.
 */
namespace OBVOTIX.Model
{
    public class TBL_CARIKART_SAYFA
    {
        public long ID { get; set; }
        public int? CARIKART_ID { get; set; }
        public int? SAYFA_ID { get; set; }
        public int? UYGULAMA_ID { get; set; }
        public int? UYGULAMA_PAKET_ID { get; set; }
    }
}
