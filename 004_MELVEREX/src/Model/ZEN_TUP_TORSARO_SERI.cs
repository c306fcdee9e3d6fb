/*
 * Maps an ID key and a required KULLANILMA_DURUMU int.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class ZEN_TUP_TORSARO_SERI
    {
        [Key]
        public int ID { get; set; }
        public int KULLANILMA_DURUMU { get; set; }
    }
}
