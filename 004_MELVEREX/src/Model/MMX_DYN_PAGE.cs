/*
 * Entity keyed by integer ID that carries a single PAGE_CODE string, which may be null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_DYN_PAGE
    {
        [Key]
        public int ID { get; set; }
        public string PAGE_CODE { get; set; }
    }
}
