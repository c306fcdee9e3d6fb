using System.Collections.Generic;
using MELVEREX.Model;

namespace OBREVIK.View.VELVETRA
{
    /// <summary>
    /// Tüp yaşam döngüsü hareketleri tüp stokuna göre gruplanmış (BLL_VIEW_TUP_YASAM_DONGUSU.TydStokBazli).
    /// </summary>
    public class TYD_STOK_GRUP
    {
        public int TUP_STOK_ID { get; set; }
        public string TUP_STOK_ADI { get; set; }
        /// <summary>
        /// Always equals DETAYLAR.Count, as set by TydStokBazli.
        /// </summary>
        public int DETAY_SAYISI { get; set; }
        public List<ZEN_VW_001_01_TUP_YASAM_DONGUSU> DETAYLAR { get; set; }
    }
}
