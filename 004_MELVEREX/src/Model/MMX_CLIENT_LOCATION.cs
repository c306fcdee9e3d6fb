/*
 * Entity type whose only member is the integer primary key ID, marked with [Key].
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_CLIENT_LOCATION
    {
        [Key]
        public int ID { get; set; }
    }
}
