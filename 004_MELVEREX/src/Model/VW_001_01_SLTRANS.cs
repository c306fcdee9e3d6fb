/*
 * Entity keyed by a non-generated LOGICALREF with short IOCODE and SLTYPE codes and a required
 * ITEMREF.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_SLTRANS
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// IOCODE is a short here but an int in VW_001_01_STLINE.
        /// </summary>
        public short IOCODE { get; set; }
        public int ITEMREF { get; set; }
        public short SLTYPE { get; set; }
    }
}
