/*
 * Keyed row in which most fields are nullable, so readers must handle null AMOUNT, MEETAMNT,
 * ITEMREF and the other ...REF values. Besides the key, only DEMANDFICHEREF and STATUS always hold
 * a number.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_01_DEMANDLINE
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        public double? AMOUNT { get; set; }
        public int DEMANDFICHEREF { get; set; }
        public int? ITEMREF { get; set; }
        public double? MEETAMNT { get; set; }
        public short? MEETTYPE { get; set; }
        public short? SOURCEINDEX { get; set; }
        public short STATUS { get; set; }
        public int? UOMREF { get; set; }
        public int? USREF { get; set; }
    }
}
