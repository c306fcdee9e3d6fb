using MELVEREX.Entities;

namespace OBREVIK.View
{
    /// <summary>
    /// M120 stok listesindeki bir ürün: yordamın satırı, fiyat listesi ve seçilen fiyat (BLL_VW_ITEMS.M120StokAra).
    /// </summary>
    public class M120StokView
    {
        /// <summary>
        /// This is the procedure row; its STOK_FIYATLARI XML is held parsed in STOK_FIYAT_JSON.
        /// </summary>
        public SP_001_01_M120_ONLINE_ITEMS_Result STOK_KARTI { get; set; }
        public M120StokFiyatNesne STOK_FIYAT_JSON { get; set; }
        public M120_FIYAT_LISTESI FIYAT_OBJ { get; set; }
    }
}
