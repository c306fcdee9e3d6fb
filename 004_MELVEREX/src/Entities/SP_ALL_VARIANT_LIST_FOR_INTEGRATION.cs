/*
 * Holds five pairs of lists, one pair per element type, each pair split into a _NON_INTEGRATION
 * and an _UPDATED list; no list is initialized.
 */
using System.Collections.Generic;

namespace MELVEREX.Entities
{
    public class SP_ALL_VARIANT_LIST_FOR_INTEGRATION
    {
        /// <summary>
        /// Property names spell CHARASSGN while the element types spell CHARASGN, so search for
        /// both spellings when tracing usage.
        /// </summary>
        public List<MELVEREX.Entities.SP_LG_CHARASGN_Result> SP_CHARASSGN_LIST_NON_INTEGRATION { get; set; }
        public List<MELVEREX.Entities.SP_LG_CHARASGN_Result> SP_CHARASSGN_LIST_UPDATED { get; set; }
        public List<MELVEREX.Entities.SP_LG_CHARCODE_Result> SP_CHARCODE_LIST_NON_INTEGRATION { get; set; }
        public List<MELVEREX.Entities.SP_LG_CHARCODE_Result> SP_CHARCODE_LIST_UPDATED { get; set; }
        /// <summary>
        /// Every element type in this class declares no members, so each list conveys only how many
        /// items it holds.
        /// </summary>
        public List<MELVEREX.Entities.SP_LG_CHARVAL_Result> SP_CHARVAL_LIST_NON_INTEGRATION { get; set; }
        public List<MELVEREX.Entities.SP_LG_CHARVAL_Result> SP_CHARVAL_LIST_UPDATED { get; set; }
        public List<MELVEREX.Entities.SP_LG_VARIANT_CHARASGN_Result> SP_VARIANT_CHARASSGN_LIST_NON_INTEGRATION { get; set; }
        public List<MELVEREX.Entities.SP_LG_VARIANT_CHARASGN_Result> SP_VARIANT_CHARASSGN_LIST_UPDATED { get; set; }
        public List<MELVEREX.Entities.SP_LG_VARIANT_Result> SP_VARIANT_LIST_NON_INTEGRATION { get; set; }
        public List<MELVEREX.Entities.SP_LG_VARIANT_Result> SP_VARIANT_LIST_UPDATED { get; set; }
    }
}
