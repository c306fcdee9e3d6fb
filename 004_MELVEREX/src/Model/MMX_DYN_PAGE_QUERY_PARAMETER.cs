/*
 * Entity keyed by ID with a non-nullable QUERY_ID; the class declares no navigation property for
 * it.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_DYN_PAGE_QUERY_PARAMETER
    {
        [Key]
        public int ID { get; set; }
        public int QUERY_ID { get; set; }
    }
}
