/*
 * Links two records by nullable int keys and carries two free-text strings, with no checks.
 */
namespace OBVOTIX.Model
{
    public class TBL_CARI_KATEGORI_BAGLANTI
    {
        public int ID { get; set; }
        public int? CARI_ID { get; set; }
        public int? KATEGORI_ID { get; set; }
        public string BASLIK { get; set; }
        public string ACIKLAMA { get; set; }
    }
}
