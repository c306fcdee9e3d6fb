/*
 * Entity keyed by ID and linked by a required HEDEF_ID, with a nullable HEDEFLENEN_TUTAR double
 * and a nullable MODUL.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_PLASIYER_HEDEF_DETAY
    {
        [Key]
        public int ID { get; set; }
        public double? HEDEFLENEN_TUTAR { get; set; }
        public int HEDEF_ID { get; set; }
        public int? MODUL { get; set; }
    }
}
