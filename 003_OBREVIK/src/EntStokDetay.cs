using System.Collections.Generic;
using MELVEREX.Model;
using OBREVIK.View;

namespace OBREVIK
{
    /// <summary>
    /// Ürün detay ekranı: ürün ve fiyatı, karma koli içeriği, resimler, açıklama, özellikler ve alternatif ürünler (BLL_ITEMS.UrunDetaylari).
    /// </summary>
    public class EntStokDetay
    {
        public List<M120StokView> ITEM_INFO { get; set; }
        public List<M120StokView> KARMA_KOLI_DETAYLAR { get; set; }
        public List<string> IMAGE_LIST { get; set; }
        public string ITEM_DETAIL { get; set; }
        public List<VW_001_URUN_OZELLIKLERI> ITEM_PROPERTIES { get; set; }
        /// <summary>
        /// Alternatives are raw LG_001_ITEMSUBS rows rather than M120StokView rows like ITEM_INFO.
        /// </summary>
        public List<LG_001_ITEMSUBS> ALTERNATIF_URUNLER { get; set; }
    }
}
