/*
 * Entity keyed by ID with ADI and MALZEME_BILGISI strings, a required BIRIM_ID and
 * HEDEFLENEN_MIKTAR, and a nullable PLASIYER_HEDEF_DETAY_ID.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_PLASIYER_HEDEF_DETAY_MALZEME
    {
        [Key]
        public int ID { get; set; }
        public string ADI { get; set; }
        public int BIRIM_ID { get; set; }
        /// <summary>
        /// HEDEFLENEN_MIKTAR is a non-nullable double, so an unset value reads as 0.
        /// </summary>
        public double HEDEFLENEN_MIKTAR { get; set; }
        public string MALZEME_BILGISI { get; set; }
        public int? PLASIYER_HEDEF_DETAY_ID { get; set; }
    }
}
