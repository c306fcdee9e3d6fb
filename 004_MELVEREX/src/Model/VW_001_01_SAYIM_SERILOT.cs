/*
 * Entity keyed by a non-generated LOGICALREF with short AMBAR_NO and SLTYPE codes and a
 * SERI_LOT_CODE string.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_SAYIM_SERILOT
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public short AMBAR_NO { get; set; }
        public string SERI_LOT_CODE { get; set; }
        /// <summary>
        /// SLTYPE is a short here but an int in VW_001_01_SERILOT.
        /// </summary>
        public short SLTYPE { get; set; }
    }
}
