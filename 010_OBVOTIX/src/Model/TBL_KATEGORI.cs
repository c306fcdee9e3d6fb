/*
 * Keeps ID separate from KATEGORI_ID and adds a DIL string, so one KATEGORI_ID may recur across
 * records.
 */
namespace OBVOTIX.Model
{
    public class TBL_KATEGORI
    {
        public int ID { get; set; }
        public int? KATEGORI_ID { get; set; }
        public int? PARENT_KATEGORI_ID { get; set; }
        public string DIL { get; set; }
        public string KATEGORI_ADI { get; set; }
        public string RESIM { get; set; }
        public int? UYGULAMA_ID { get; set; }
    }
}
