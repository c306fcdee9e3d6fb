/*
 * Entity keyed by ID that carries a required SOZLESME_ID integer and nothing else.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_SOZLESME_DETAY
    {
        [Key]
        public int ID { get; set; }
        public int SOZLESME_ID { get; set; }
    }
}
