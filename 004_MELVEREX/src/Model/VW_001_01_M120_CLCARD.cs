/*
 * Entity keyed by a non-generated LOGICALREF with an integer ACTIVE and DEFINITION_, EMAILADDR and
 * INCHARGE3 strings; it shares part of VW_001_01_CLCARD's shape but has no CARDTYPE, CYPHCODE or
 * SPECODE.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_M120_CLCARD
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public int ACTIVE { get; set; }
        public string DEFINITION_ { get; set; }
        public string EMAILADDR { get; set; }
        public string INCHARGE3 { get; set; }
    }
}
