/*
 * Entity with a database-generated LOGICALREF key and five string columns.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class L_DRIVERS
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// All five string columns, TCNO included, are plain strings with no length or format rule
        /// here, and each is null when unset.
        /// </summary>
        public string CHASSISNUM { get; set; }
        public string NAME { get; set; }
        public string PLATENUM { get; set; }
        public string SURNAME { get; set; }
        public string TCNO { get; set; }
    }
}
