/*
 * Maps usage rows that link two unit set ids to optional amounts, unit values, flags, an order
 * value and five OZEL_ALAN fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class ZEN_TUP_GAZ_KULLANIM
    {
        [Key]
        public int ID { get; set; }
        public short? ADR_AKTIF { get; set; }
        /// <summary>
        /// Both unit values are nullable doubles, so a missing value is null rather than zero.
        /// </summary>
        public double? ANA_BIRIM_DEGER_CF2 { get; set; }
        public double? BIRIM_DEGER_CF1 { get; set; }
        public int GAZ_BIRIM_SET_ID { get; set; }
        public double? KULLANIM_MIKTARI { get; set; }
        /// <summary>
        /// A nullable short flag, stored in the smallint range.
        /// </summary>
        public short? LOGO_CARPANI_KULLAN { get; set; }
        /// <summary>
        /// The five OZEL_ALAN fields each have a different type (text, text, short, date, double),
        /// and all of them may be null.
        /// </summary>
        public string OZEL_ALAN1 { get; set; }
        public string OZEL_ALAN2 { get; set; }
        public short? OZEL_ALAN3 { get; set; }
        public DateTime? OZEL_ALAN4 { get; set; }
        public double? OZEL_ALAN5 { get; set; }
        public int? SIRA { get; set; }
        /// <summary>
        /// GAZ_BIRIM_SET_ID and TUP_BIRIM_SET_ID are both required.
        /// </summary>
        public int TUP_BIRIM_SET_ID { get; set; }
    }
}
