/*
 * Two lists of ZEN_SP_TUP_KIMLIK_KARTI_Result rows with no initializer, so each is null until
 * assigned.
 */
using System.Collections.Generic;

namespace MELVEREX.Entities
{
    public class SP_ALL_TKK_LIST_FOR_INTEGRATION
    {
        public List<MELVEREX.Entities.ZEN_SP_TUP_KIMLIK_KARTI_Result> SP_TKK_LIST_NON_INTEGRATION { get; set; }
        public List<MELVEREX.Entities.ZEN_SP_TUP_KIMLIK_KARTI_Result> SP_TKK_LIST_UPDATED { get; set; }
    }
}
