using System.Collections.Generic;
using MELVEREX.Model;

namespace OBREVIK.View.VELVETRA
{
    /// <summary>
    /// Tüp yaşam döngüsü hareketleri tüp kimlik kartına göre gruplanmış (BLL_VIEW_TUP_YASAM_DONGUSU.TydTkkBazli).
    /// </summary>
    public class TYD_TKK_GRUP
    {
        /// <summary>
        /// Filled from TUP_KIMLIK_KART_ID.Value, so grouped rows must carry a card id.
        /// </summary>
        public int TUP_KIMLIK_KART_ID { get; set; }
        public string TUP_SERI { get; set; }
        public int DETAY_SAYISI { get; set; }
        public List<ZEN_VW_001_01_TUP_YASAM_DONGUSU> DETAYLAR { get; set; }
    }
}
