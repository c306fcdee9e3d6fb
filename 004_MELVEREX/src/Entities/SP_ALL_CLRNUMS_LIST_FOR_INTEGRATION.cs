/*
 * Two lists of SP_LG_CLRNUMS_Result, both null until assigned, so check them before iterating.
 */
using System.Collections.Generic;

namespace MELVEREX.Entities
{
    public class SP_ALL_CLRNUMS_LIST_FOR_INTEGRATION
    {
        public List<MELVEREX.Entities.SP_LG_CLRNUMS_Result> SP_CLRNUMS_LIST_NON_INTEGRATION { get; set; }
        public List<MELVEREX.Entities.SP_LG_CLRNUMS_Result> SP_CLRNUMS_LIST_UPDATED { get; set; }
    }
}
