/*
 * Entity keyed by ID with an ADI string, two nullable DateTime columns and a nullable PARENT_ID.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_PLASIYER_HEDEF
    {
        [Key]
        public int ID { get; set; }
        public string ADI { get; set; }
        public DateTime? BASLANGIC_TARIHI { get; set; }
        public DateTime? BITIS_TARIHI { get; set; }
        /// <summary>
        /// PARENT_ID is nullable, so a row may have no parent value.
        /// </summary>
        public int? PARENT_ID { get; set; }
    }
}
