/*
 * Record keyed by a database-assigned LOGICALREF, with a non-nullable int MAINITEMREF that reads
 * as 0 when unset.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_ITEMSUBS
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        public int MAINITEMREF { get; set; }
    }
}
