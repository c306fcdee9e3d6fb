/*
 * Entity type whose only member is the integer primary key ID, marked with [Key].
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_PLASIYER_HEDEF_DETAY_PERIYOT
    {
        [Key]
        public int ID { get; set; }
    }
}
