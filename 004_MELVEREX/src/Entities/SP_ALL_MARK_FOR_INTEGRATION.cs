/*
 * One SP_LG_MARKS_Result plus two lists of the same type, all null until a caller assigns them.
 */
using System.Collections.Generic;

namespace MELVEREX.Entities
{
    public class SP_ALL_MARK_FOR_INTEGRATION
    {
        public MELVEREX.Entities.SP_LG_MARKS_Result SP_MARK { get; set; }
        public List<MELVEREX.Entities.SP_LG_MARKS_Result> SP_MARKS_LIST_NON_INTEGRATION { get; set; }
        public List<MELVEREX.Entities.SP_LG_MARKS_Result> SP_MARKS_LIST_UPDATED { get; set; }
    }
}
