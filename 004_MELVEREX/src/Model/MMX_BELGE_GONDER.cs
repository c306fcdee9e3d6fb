/*
 * Entity holding nothing but an int ID primary key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_BELGE_GONDER
    {
        [Key]
        public int ID { get; set; }
    }
}
