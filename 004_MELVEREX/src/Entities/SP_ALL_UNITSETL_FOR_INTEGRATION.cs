/*
 * One SP_001_LG_UNITSETL_Result and two lists of it; the element class is empty, so the lists
 * convey nothing beyond their item counts.
 */
using System.Collections.Generic;

namespace MELVEREX.Entities
{
    public class SP_ALL_UNITSETL_FOR_INTEGRATION
    {
        public MELVEREX.Entities.SP_001_LG_UNITSETL_Result SP_UNITSETL { get; set; }
        public List<MELVEREX.Entities.SP_001_LG_UNITSETL_Result> SP_UNITSETL_LIST_NON_INTEGRATION { get; set; }
        public List<MELVEREX.Entities.SP_001_LG_UNITSETL_Result> SP_UNITSETL_LIST_UPDATED { get; set; }
    }
}
