/*
 * Entity that maps only a convention-keyed ID.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class ZEN_TUP_TORSARO_AKSIYON
    {
        [Key]
        public int ID { get; set; }
    }
}
