/*
 * Entity that maps only a convention-keyed ID.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class ZEN_SBT_TUP_HAREKET
    {
        [Key]
        public int ID { get; set; }
    }
}
