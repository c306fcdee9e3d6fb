/*
 * Record keyed by a database-assigned LOGICALREF that holds floating-point quantities and costs,
 * many int reference and setting fields, a FORMULA string and a set of nullable numeric slots.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_BOMLINE
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        public int ALTITEMUSE { get; set; }
        /// <summary>
        /// AMOUNT, COST and COSTRATE are double, so sums and comparisons carry binary rounding
        /// error: 0.1 + 0.2 reads back as 0.30000000000000004.
        /// </summary>
        public double AMOUNT { get; set; }
        /// <summary>
        /// Reference fields such as BOMMASTERREF and BOMREVREF are non-nullable int, so an unset
        /// reference reads as 0, unlike the nullable ITEMREF and VARIANTREF.
        /// </summary>
        public int BOMMASTERREF { get; set; }
        public int BOMREVREF { get; set; }
        public int BOMTYPE { get; set; }
        public int BYDEFAULTEXISTS { get; set; }
        public double COST { get; set; }
        public double COSTRATE { get; set; }
        public short DEFCOSTTYPE { get; set; }
        public int DETLINE { get; set; }
        public int DREF { get; set; }
        public int EFFECTOPTIME { get; set; }
        public int ENGINEERING { get; set; }
        /// <summary>
        /// FORMULA is a free string, and nothing in this type parses or checks it.
        /// </summary>
        public string FORMULA { get; set; }
        public int FORMULAITEMREF { get; set; }
        /// <summary>
        /// The GROSSUINFO and UINFO values are nullable, so a null value stays distinct from 0 when
        /// it is read or saved.
        /// </summary>
        public double? GROSSUINFO1 { get; set; }
        public double? GROSSUINFO2 { get; set; }
        public int INVENNO { get; set; }
        public int? ITEMREF { get; set; }
        public int LINECLSTYPE { get; set; }
        /// <summary>
        /// LINENO_ is a short, so line numbers above 32767 do not fit.
        /// </summary>
        public short LINENO_ { get; set; }
        public int LINETYPE { get; set; }
        public int NEXTLEVBOMTYPE { get; set; }
        public int NEXTLEVELBOMREF { get; set; }
        public int NEXTLEVREVREF { get; set; }
        public int OPERATIONREF { get; set; }
        public int OPTIONAL { get; set; }
        public int ORGLOGICREF { get; set; }
        public int OUTITEMREF { get; set; }
        public int OVERLAPMETHOD { get; set; }
        public int OVERLAPTYPE { get; set; }
        public int OVERLAPUNIT { get; set; }
        public int OVERLAPVALUE { get; set; }
        public int OVERLAPWITH { get; set; }
        public int PREVLINEREF { get; set; }
        public int PRODUCTION { get; set; }
        public int RECSTATUS { get; set; }
        public int ROUTLINEREF { get; set; }
        public int SCALABLE { get; set; }
        public int SCRAPCALC { get; set; }
        public int SITEID { get; set; }
        public int TEMPINUSE { get; set; }
        public double? UINFO3 { get; set; }
        public double? UINFO4 { get; set; }
        public double? UINFO5 { get; set; }
        public double? UINFO6 { get; set; }
        public double? UINFO7 { get; set; }
        public double? UINFO8 { get; set; }
        public double USESTDCOST { get; set; }
        public int? VARIANTREF { get; set; }
        public int WFSTATUS { get; set; }
    }
}
