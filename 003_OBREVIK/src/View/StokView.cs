using MELVEREX.Entities;

namespace OBREVIK.View
{
    /// <summary>
    /// Stok listesindeki bir ürün: yordamın satırı, fiyat listesi ve cariye göre seçilen fiyat (BLL_VW_ITEMS.StokAra).
    /// </summary>
    public class StokView
    {
        /// <summary>
        /// This is the procedure row; its STOK_FIYATLARI XML is held parsed in STOK_FIYAT_JSON.
        /// </summary>
        public SP_001_01_ONLINE_ITEMS_Result STOK_KARTI { get; set; }
        public StokFiyatNesne STOK_FIYAT_JSON { get; set; }
        public FIYAT_LISTESI FIYAT_OBJ { get; set; }
    }
}
