using System.Collections.Generic;
using MELVEREX.Model;

namespace OBREVIK
{
    /// <summary>
    /// Bir stok fişi ve satırları (mobilden gelen malzeme/üretim fişleri).
    /// </summary>
    public class _STFICHE_WTIH_DETAILS
    {
        public LG_001_01_STFICHE STFICHE { get; set; }
        /// <summary>
        /// Lines of the fiche held in STFICHE; this class does not enforce that link.
        /// </summary>
        public List<LG_001_01_STLINE> STLINE { get; set; }
    }
}
