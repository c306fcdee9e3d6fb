/*
 * AYAR_JSON is a plain string; nothing here parses or validates it.
 */
namespace OBVOTIX.Model
{
    public class TBL_CARIKART_PARAMETRE
    {
        public int ID { get; set; }
        public int? CARI_ID { get; set; }
        public string AYAR_JSON { get; set; }
    }
}
