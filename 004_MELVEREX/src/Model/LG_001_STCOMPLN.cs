/*
 * Maps LG_001_STCOMPLN rows, keyed by a database-generated LOGICALREF identity, with an amount and
 * two references.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_STCOMPLN
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        public double AMNT { get; set; }
        public int MAINCREF { get; set; }
        /// <summary>
        /// STCREF is nullable, so a row may hold no value here, while MAINCREF always reads as an
        /// int.
        /// </summary>
        public int? STCREF { get; set; }
    }
}
