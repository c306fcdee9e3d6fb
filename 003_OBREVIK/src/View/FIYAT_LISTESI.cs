namespace OBREVIK.View
{
    /// <summary>
    /// Stok listesi yordamının (SP_#ONLINE_ITEMS) STOK_FIYATLARI XML'indeki bir fiyat satırı (LG_XXX_PRCLIST alanları).
    /// </summary>
    public class FIYAT_LISTESI
    {
        /// <summary>
        /// These property names must match the XML element names exactly, or XmlSerializer leaves
        /// the values at their defaults.
        /// </summary>
        public int PTYPE { get; set; }
        public string CYPHCODE { get; set; }
        public string CLIENTCODE { get; set; }
        public string CLSPECODE { get; set; }
        public string VARIANTCODE { get; set; }
        public double PRICE { get; set; }
        public int CURRENCY { get; set; }
        public int INCVAT { get; set; }
    }
}
