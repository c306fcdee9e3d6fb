/*
 * Maps count rows with an amount, unit, warehouse and item texts, and a set of required
 * references, including variant and unit references.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_MMX_SAYIM
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public double AMOUNT { get; set; }
        public string BIRIM { get; set; }
        public string BRM_CODE { get; set; }
        public int CLIENT_ID { get; set; }
        public string CODE { get; set; }
        /// <summary>
        /// This property is named DATE, not DATE_ as in the other entities, and it is nullable.
        /// </summary>
        public DateTime? DATE { get; set; }
        public string DEPO { get; set; }
        /// <summary>
        /// A non-nullable bool, so every row must have a value in this column.
        /// </summary>
        public bool IS_SYNC { get; set; }
        public string NAME { get; set; }
        public int STOCKREF { get; set; }
        /// <summary>
        /// All of these references are non-nullable ints, so a row needs a value for each one, even
        /// where it has no variant.
        /// </summary>
        public int UNITLINEREF { get; set; }
        public int UNITSETREF { get; set; }
        public int VARIANTREF { get; set; }
        public int WAREHOUSEREF { get; set; }
    }
}
