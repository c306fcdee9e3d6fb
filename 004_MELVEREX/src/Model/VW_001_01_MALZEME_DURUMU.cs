/*
 * Entity keyed by a non-generated LOGICALREF with required DEPO_NO and MALZEME_ID integers and
 * MALZEME_ADI and MALZEME_KODU strings.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_MALZEME_DURUMU
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public int DEPO_NO { get; set; }
        public string MALZEME_ADI { get; set; }
        public int MALZEME_ID { get; set; }
        public string MALZEME_KODU { get; set; }
    }
}
