using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class ZEN_DOLUM_RAMPA
    {
        [Key]
        public int ID { get; set; }
        public int SERI_NO_ARTAN { get; set; }
    }
}
