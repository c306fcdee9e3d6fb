/*
 * Holds one SP_LG_CLCARD_Result plus two lists of that type; none is initialized, so readers must
 * handle null.
 */
using System.Collections.Generic;

namespace MELVEREX.Entities
{
    public class SP_ALL_CLCARD_LIST_FOR_INTEGRATION
    {
        public MELVEREX.Entities.SP_LG_CLCARD_Result SP_CLCARD { get; set; }
        public List<MELVEREX.Entities.SP_LG_CLCARD_Result> SP_CLCARD_LIST_NON_INTEGRATION { get; set; }
        public List<MELVEREX.Entities.SP_LG_CLCARD_Result> SP_CLCARD_LIST_UPDATED { get; set; }
    }
}
