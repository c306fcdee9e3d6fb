using System.Collections.Generic;
using MELVEREX.Model;

namespace OBREVIK.View.VELVETRA
{
    /// <summary>
    /// Mal teslim hareketleri işlem partisi ve müşteriye göre gruplanmış (BLL_VIEW_TUP_YASAM_DONGUSU.MalteslimFisleriTYD).
    /// </summary>
    public class MTM_GRUP
    {
        public string ISLEM_PARTI_NO { get; set; }
        /// <summary>
        /// Nullable: movements without a customer form their own group for each batch number.
        /// </summary>
        public int? MUSTERI_ID { get; set; }
        public string MUSTERI_UNVANI { get; set; }
        public List<ZEN_VW_001_01_TUP_YASAM_DONGUSU> DETAYLAR { get; set; }
    }
}
