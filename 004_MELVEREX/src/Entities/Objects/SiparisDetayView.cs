/*
 * Flat line-level row with no behavior; its numeric fields mix decimal, double and short, so
 * arithmetic across them needs explicit conversion.
 */
namespace MELVEREX.Entities.Objects
{
    public class SiparisDetayView
    {
        public decimal AMOUNT { get; set; }
        public string CARI { get; set; }
        /// <summary>
        /// Nullable, unlike the other amounts, so a missing value arrives as null rather than 0.
        /// </summary>
        public decimal? CARI_DEBIT { get; set; }
        /// <summary>
        /// The three discounts and VAT are double while PRICE, AMOUNT and the SATIR_ totals are
        /// decimal; C# has no implicit double-to-decimal conversion, so combining them requires a
        /// cast.
        /// </summary>
        public double DISCOUNT1 { get; set; }
        public double DISCOUNT2 { get; set; }
        public double DISCOUNT3 { get; set; }
        public string EK_BARKOD { get; set; }
        public int GRUP_ADET { get; set; }
        public bool MUAYENE_BILGI_BASILACAK { get; set; }
        public int ORDFICHEREF { get; set; }
        public decimal PRICE { get; set; }
        public decimal SATIR_ARA_TOPLAM { get; set; }
        public decimal SATIR_GENEL_TOPLAM { get; set; }
        public decimal SATIR_ISKONTO_TOPLAM { get; set; }
        public decimal SATIR_KDV_TOPLAM { get; set; }
        public decimal SATIR_TOPLAM { get; set; }
        public string SERI_LOT { get; set; }
        public string SERI_NO_URETICI { get; set; }
        public string SPECODE2 { get; set; }
        public string SPEC_FIELD1 { get; set; }
        public int STOCKREF { get; set; }
        public string STOCK_NAME { get; set; }
        public string STOCK_NAME2 { get; set; }
        public string STOK_KODU { get; set; }
        public string UNITLINE_CODE { get; set; }
        public string UNITLINE_NAME { get; set; }
        public string UNIT_BARCODE { get; set; }
        public int UOMREF { get; set; }
        public double VAT { get; set; }
        /// <summary>
        /// Declared short rather than bool, so callers must compare it numerically.
        /// </summary>
        public short VATINC { get; set; }
    }
}
