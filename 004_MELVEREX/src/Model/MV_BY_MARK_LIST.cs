/*
 * Entity with only LOGICALREF, a key marked DatabaseGeneratedOption.None, so its value is supplied
 * rather than generated.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MV_BY_MARK_LIST
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
    }
}
