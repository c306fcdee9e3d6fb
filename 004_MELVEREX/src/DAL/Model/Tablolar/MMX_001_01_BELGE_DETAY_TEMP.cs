using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_001_01_BELGE_DETAY_TEMP
    {
        [Key]
        public int ID { get; set; }
        public int ORDFICHEREF { get; set; }
    }
}
