/*
 * Two lists of ZEN_SP_TUP_GAZ_KULLANIM_Result rows with no initializer; each is null until
 * assigned.
 */
using System.Collections.Generic;

namespace MELVEREX.Entities
{
    public class SP_ALL_TUP_GAZ_KULLANIM_LIST_FOR_INTEGRATION
    {
        public List<MELVEREX.Entities.ZEN_SP_TUP_GAZ_KULLANIM_Result> SP_TGK_LIST_NON_INTEGRATION { get; set; }
        public List<MELVEREX.Entities.ZEN_SP_TUP_GAZ_KULLANIM_Result> SP_TGK_LIST_UPDATED { get; set; }
    }
}
