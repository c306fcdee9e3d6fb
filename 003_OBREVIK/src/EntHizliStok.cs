namespace OBREVIK
{
    /// <summary>
    /// Hızlı ürün ekleme formunun verisi: stok kartı, satış/alış fiyatı, birim ve barkod birlikte açılır (BLL_ITEMS.HizliUrunEkle).
    /// </summary>
    public class EntHizliStok
    {
        public string ADI { get; set; }
        /// <summary>
        /// Only one barcode can be given per quick item.
        /// </summary>
        public string BARKOD { get; set; }
        public double KDV { get; set; }
        public string OZEL_KOD4 { get; set; }
        public int BIRIM_SET_ID { get; set; }
        public int BIRIM_ID { get; set; }
        public double CONVFACT1 { get; set; }
        public double CONVFACT2 { get; set; }
        /// <summary>
        /// Prices carry no currency or unit of their own in this type.
        /// </summary>
        public double SATIS_FIYATI { get; set; }
        public double SATIN_ALMA_FIYATI { get; set; }
    }
}
