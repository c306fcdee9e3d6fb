using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    /// <summary>
    /// Entity type whose only member is LOGICALREF, a primary key that the database is marked not
    /// to generate.
    /// </summary>
    public class VW_001_01_CSHTOTS
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
    }
}
