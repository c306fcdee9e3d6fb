/*
 * Entity with a database-generated LOGICALREF key and a non-nullable int CTYREF column that reads
 * 0 if unset.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_TOWN
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        public int CTYREF { get; set; }
    }
}
