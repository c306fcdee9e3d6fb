/*
 * Entity keyed by a non-generated LOGICALREF with short INVENNO and SLTYPE, required ITEMREF and
 * VARIANTREF integers, and a SERI_LOT_CODE string.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_SLTRANS_IN
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// INVENNO is short, so it holds only -32768 through 32767.
        /// </summary>
        public short INVENNO { get; set; }
        public int ITEMREF { get; set; }
        public string SERI_LOT_CODE { get; set; }
        public short SLTYPE { get; set; }
        public int VARIANTREF { get; set; }
    }
}
