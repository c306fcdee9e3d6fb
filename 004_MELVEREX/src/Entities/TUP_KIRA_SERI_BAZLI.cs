/*
 * Per-row shape mixing int, double and string fields, with no computation of its own.
 */
namespace MELVEREX.Entities
{
    public class TUP_KIRA_SERI_BAZLI
    {
        public double BIRIM_FIYAT { get; set; }
        public int CARI_ID { get; set; }
        public string CARI_UNVAN { get; set; }
        public int ID { get; set; }
        /// <summary>
        /// Held as a string beside numeric fields, so parse it before using it in arithmetic.
        /// </summary>
        public string KATSAYI { get; set; }
        public int KIRA_GUN_SAYISI { get; set; }
        /// <summary>
        /// The two nullable fields differ in type, double and int, so combining them needs a
        /// conversion and a null check.
        /// </summary>
        public double? ODENECEK_GUN_SERI_BAZLI { get; set; }
        public int? ODENECEK_GUN_TOPLAMI_SERI_BAZLI { get; set; }
        public int ODENEN_GUN_SERI_BAZLI { get; set; }
        public string SERI_NO { get; set; }
        public string SERI_NO_URETICI { get; set; }
        public int STOCKREF { get; set; }
        public string STOK_ADI { get; set; }
        public double TOPLAM_KIRA_GUN_SAYISI { get; set; }
    }
}
