/*
 * Maps sales line rows with client and item codes, an optional date, optional amount and net
 * values, a period number and a transaction code.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_SALES_ITEMS
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// AMOUNT and LINENET are nullable doubles, so missing values load as null, and any sum
        /// must skip or replace them.
        /// </summary>
        public double? AMOUNT { get; set; }
        public string CLIENT_CODE { get; set; }
        public DateTime? DATE_ { get; set; }
        public string ITEM_CODE { get; set; }
        public string ITEM_NAME { get; set; }
        public double? LINENET { get; set; }
        public int PERIODNR { get; set; }
        public int STOCKREF { get; set; }
        /// <summary>
        /// Declared short, so its values must fit in the smallint range.
        /// </summary>
        public short TRCODE { get; set; }
    }
}
