/*
 * Entity holding only LOGICALREF, a primary key whose value the database is marked not to
 * generate.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MV_BY_SATINALMA_FAT_VE_DET
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
    }
}
