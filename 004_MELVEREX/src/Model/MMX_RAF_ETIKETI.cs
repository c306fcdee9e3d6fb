/*
 * Entity keyed by ID with three required integer refs and a required PRINTED flag, which stays
 * false until it is set.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_RAF_ETIKETI
    {
        [Key]
        public int ID { get; set; }
        public int CLIENTREF { get; set; }
        public bool PRINTED { get; set; }
        public int STOCKREF { get; set; }
        public int UNITLINEREF { get; set; }
    }
}
