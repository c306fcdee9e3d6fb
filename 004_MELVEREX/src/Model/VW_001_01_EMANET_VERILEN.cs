/*
 * Entity keyed by a non-generated LOGICALREF, with a required CLIENTREF integer and no other
 * members.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_EMANET_VERILEN
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public int CLIENTREF { get; set; }
    }
}
