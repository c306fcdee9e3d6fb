/*
 * Maps the view to an Entity Framework entity that carries only its row key, which comes from the
 * data and is not generated.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class ZEN_VW_001_01_TUP_DEPO_DURUMLARI
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
    }
}
