/*
 * Shares most field names with TUP_KIRA_SERI_BAZLI but has no nullable fields; copying between the
 * two must map the differing day-count fields by hand.
 */
namespace MELVEREX.Entities
{
    public class ZEN_SP_001_01_SERI_BAZLI_KIRA_Result
    {
        public double BIRIM_FIYAT { get; set; }
        public int CARI_ID { get; set; }
        public string CARI_KODU { get; set; }
        public string CARI_UNVAN { get; set; }
        public int GUN_SAYISI { get; set; }
        public int ID { get; set; }
        /// <summary>
        /// A string, as in TUP_KIRA_SERI_BAZLI.
        /// </summary>
        public string KATSAYI { get; set; }
        public int ODENEN_GUN_SERI_BAZLI { get; set; }
        public string SERI_NO { get; set; }
        public string SERI_NO_URETICI { get; set; }
        public int STOCKREF { get; set; }
        public string STOK_ADI { get; set; }
        public int TOPLAM_TUP_GUN { get; set; }
    }
}
