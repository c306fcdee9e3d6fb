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
        public double? MEETAMNT { get; set; }
        public short STATUS { get; set; }
    }
}
