/*
 * Entity keyed by a non-generated LOGICALREF, with a required ETIKETID integer.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MV_BY_RAF_ETIKETI
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// ETIKETID is non-nullable, so every row needs a value for it.
        /// </summary>
        public int ETIKETID { get; set; }
    }
}
