/*
 * Maps target rows that hold names, module texts, an optional date range, a required target
 * amount, a HEDEF_ID and an optional parent.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_PLASIYER_HEDEF_DETAY
    {
        [Key]
        public int ID { get; set; }
        public string ADI { get; set; }
        public DateTime? BASLANGIC_TARIHI { get; set; }
        public DateTime? BITIS_TARIHI { get; set; }
        /// <summary>
        /// A double, so amounts carry floating-point rounding.
        /// </summary>
        public double HEDEFLENEN_TUTAR { get; set; }
        public int HEDEF_ID { get; set; }
        public string MODUL { get; set; }
        public string MODUL_ADI { get; set; }
        /// <summary>
        /// Nullable, so rows without a parent load as null.
        /// </summary>
        public int? PARENT_ID { get; set; }
    }
}
