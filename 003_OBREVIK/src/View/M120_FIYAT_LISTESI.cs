namespace OBREVIK.View
{
    /// <summary>
    /// M120 stok listesi yordamının (SP_#M120_ONLINE_ITEMS) STOK_FIYATLARI XML'indeki bir fiyat satırı.
    /// </summary>
    public class M120_FIYAT_LISTESI
    {
        /// <summary>
        /// XmlSerializer matches element names by case, so these names must keep their exact
        /// spelling.
        /// </summary>
        public string CLIENTCODE { get; set; }
        public string CLSPECODE { get; set; }
        public double PRICE { get; set; }
        public int CURRENCY { get; set; }
        public int INCVAT { get; set; }
    }
}
