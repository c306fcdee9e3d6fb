/*
 * Entity that maps only an ID key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class ZEN_TORSARO_GAZ_CINSLERI
    {
        [Key]
        public int ID { get; set; }
    }
}
