/*
 * Entity keyed by a non-generated LOGICALREF with nullable AMOUNT, DATE_ and ITEMREF, a required
 * DEMANDFICHEREF, a FICHENO string and four short codes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_DEMANDLINE
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public double? AMOUNT { get; set; }
        public DateTime? DATE_ { get; set; }
        public int DEMANDFICHEREF { get; set; }
        /// <summary>
        /// DF_SOURCEINDEX and SOURCEINDEX are separate shorts, so the two values can differ on the
        /// same row.
        /// </summary>
        public short DF_SOURCEINDEX { get; set; }
        public string FICHENO { get; set; }
        public int? ITEMREF { get; set; }
        public short MEETTYPE { get; set; }
        public short SOURCEINDEX { get; set; }
        public short STATUS { get; set; }
    }
}
