/*
 * Maps LV_001_01_CSCARD rows by a LOGICALREF key whose value the database is not asked to
 * generate.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LV_001_01_CSCARD
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
    }
}
