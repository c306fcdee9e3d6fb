/*
 * Keyed row of references, types and amounts. Most fields are non-nullable ints that default to 0,
 * alongside a few nullable item, unit and amount fields.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_01_DEMANDPEGGING
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        public int BOMMASTERREF { get; set; }
        public int BOMREVREF { get; set; }
        public int CHILDREF { get; set; }
        public int CHILDTYPE { get; set; }
        public int CLIENTREF { get; set; }
        public int DEMANDFICHEREF { get; set; }
        public int DEMANDLINEREF { get; set; }
        public int DETLINE { get; set; }
        public int FICHETYPE { get; set; }
        public int ITEMALTER { get; set; }
        /// <summary>
        /// ITEMREF, MAINITEMREF, MAINUNITREF and UNITREF are int?, while VARIANTREF and
        /// MAINVARIANTREF are plain int, so only the former can be stored as null.
        /// </summary>
        public int? ITEMREF { get; set; }
        public int LINENO_ { get; set; }
        public int LINETYPE { get; set; }
        public int? MAINITEMREF { get; set; }
        /// <summary>
        /// MAINMEETAMNT and MEETAMNT are nullable but PRICE is not, so PRICE * MEETAMNT is a
        /// double? that is null when no amount is stored.
        /// </summary>
        public double? MAINMEETAMNT { get; set; }
        public int? MAINUNITREF { get; set; }
        public int MAINVARIANTREF { get; set; }
        public double? MEETAMNT { get; set; }
        public int ORDPERIOD { get; set; }
        public int ORGLOGICREF { get; set; }
        public int PARENTREF { get; set; }
        public int PARENTTYPE { get; set; }
        public int PAYPLANREF { get; set; }
        public int PREVLINENO { get; set; }
        public int PREVLINEREF { get; set; }
        public double PRICE { get; set; }
        public int PROJECTREF { get; set; }
        public int RECSTATUS { get; set; }
        public int SITEID { get; set; }
        public int? UNITREF { get; set; }
        public int VARIANTREF { get; set; }
    }
}
