/*
 * Entity linking CLIENT_ID to a nullable DYN_PAGE_ID, so a row may name a client without naming a
 * page.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_DYN_PAGE_CLIENT
    {
        [Key]
        public int ID { get; set; }
        public int CLIENT_ID { get; set; }
        public int? DYN_PAGE_ID { get; set; }
    }
}
