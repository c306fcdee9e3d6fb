/*
 * Entity keyed by a non-generated LOGICALREF with nullable AMOUNT and DATE_, required CARDREF and
 * SALESMANREF, KS_CODE and KS_NAME strings, and a short SIGN.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_KSLINES
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public double? AMOUNT { get; set; }
        public int CARDREF { get; set; }
        public DateTime? DATE_ { get; set; }
        public string KS_CODE { get; set; }
        public string KS_NAME { get; set; }
        public int SALESMANREF { get; set; }
        /// <summary>
        /// SIGN is a short stored next to AMOUNT; the class itself never applies it to the amount.
        /// </summary>
        public short SIGN { get; set; }
    }
}
