using System.Collections.Generic;
using MELVEREX.Model;

namespace OBREVIK.View.VELVETRA
{
    /// <summary>
    /// Mal teslim fişleri belge numarasına (DOCODE) göre gruplanmış (BLL_VIEW_TUP_YASAM_DONGUSU.MalteslimFisleriFisBazli).
    /// </summary>
    public class STFICHE_GRUP
    {
        public string DOCODE { get; set; }
        /// <summary>
        /// Taken from the first fiche in the group; the other fiches can differ.
        /// </summary>
        public string CARIUNVAN { get; set; }
        public System.DateTime? DATE_ { get; set; }
        public short? TRCODE { get; set; }
        public List<VW_001_01_STFICHE> DETAYLAR { get; set; }
    }
}
