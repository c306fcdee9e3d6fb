/*
 * Entity with only an int ID marked as its key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_AUTH_TABLE
    {
        [Key]
        public int ID { get; set; }
    }
}
