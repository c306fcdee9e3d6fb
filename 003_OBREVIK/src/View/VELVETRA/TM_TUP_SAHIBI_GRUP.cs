using System.Collections.Generic;
using MELVEREX.Model;

namespace OBREVIK.View.VELVETRA
{
    /// <summary>
    /// Tüp muayene kayıtları tüp sahibine göre gruplanmış (BLL_VIEW_TUP_MUAYENE.TmMusteriBazli).
    /// </summary>
    public class TM_TUP_SAHIBI_GRUP
    {
        /// <summary>
        /// Non-nullable key, so the grouping must supply a value for every group.
        /// </summary>
        public int TUP_SAHIBI_ID { get; set; }
        public string TUP_SAHIBI_UNVAN { get; set; }
        public int DETAY_SAYISI { get; set; }
        public List<ZEN_VW_001_01_TUP_MUAYENE> DETAYLAR { get; set; }
    }
}
