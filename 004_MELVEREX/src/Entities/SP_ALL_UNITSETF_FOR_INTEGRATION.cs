/*
 * One SP_001_LG_UNITSETF_Result and two lists of it; that element class declares no members, so
 * the lists convey only how many items they hold.
 */
using System.Collections.Generic;

namespace MELVEREX.Entities
{
    public class SP_ALL_UNITSETF_FOR_INTEGRATION
    {
        public MELVEREX.Entities.SP_001_LG_UNITSETF_Result SP_UNITSETF { get; set; }
        public List<MELVEREX.Entities.SP_001_LG_UNITSETF_Result> SP_UNITSETF_LIST_NON_INTEGRATION { get; set; }
        public List<MELVEREX.Entities.SP_001_LG_UNITSETF_Result> SP_UNITSETF_LIST_UPDATED { get; set; }
    }
}
