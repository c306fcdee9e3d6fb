using System.Collections.Generic;
using MELVEREX.Model;

namespace OBREVIK.View.VELVETRA
{
    /// <summary>
    /// Tüp muayene kayıtları tüp stokuna göre gruplanmış (BLL_VIEW_TUP_MUAYENE.TmStokBazli).
    /// </summary>
    public class TM_STOK_GRUP
    {
        /// <summary>
        /// Non-nullable key, so the grouping must supply a value for every group.
        /// </summary>
        public int TUP_STOK_ID { get; set; }
        public string TUP_STOK_ADI { get; set; }
        public int DETAY_SAYISI { get; set; }
        public List<ZEN_VW_001_01_TUP_MUAYENE> DETAYLAR { get; set; }
    }
}
