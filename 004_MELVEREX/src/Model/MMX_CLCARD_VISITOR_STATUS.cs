/*
 * Entity with nothing but an int ID key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_CLCARD_VISITOR_STATUS
    {
        [Key]
        public int ID { get; set; }
    }
}
