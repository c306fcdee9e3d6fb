/*
 * Entity keyed by a non-generated LOGICALREF with CODE and URUN_ADI strings and required ITEMREF
 * and SLTYPE integers.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_SERILOT
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public string CODE { get; set; }
        public int ITEMREF { get; set; }
        /// <summary>
        /// SLTYPE is an int here, while every other SLTYPE column in this namespace is short.
        /// </summary>
        public int SLTYPE { get; set; }
        public string URUN_ADI { get; set; }
    }
}
