/*
 * Entity with an int ID key and many nullable columns, mostly doubles, plus a string, ints, a
 * short and a date.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_CLIENT_GEO_POS
    {
        [Key]
        public int ID { get; set; }
        /// <summary>
        /// Every column but ID is nullable, so a row may omit any reading, and null stays distinct
        /// from 0.
        /// </summary>
        public double? BASLIK { get; set; }
        public string BELGE_NO { get; set; }
        public double? BOYLAM { get; set; }
        public int? CARI_ID { get; set; }
        public double? DOGRULUK { get; set; }
        public double? ENLEM { get; set; }
        public double? HIZ { get; set; }
        public DateTime? ISLEM_TARIHI { get; set; }
        public int? KAYNAK_REF { get; set; }
        public short? KONUM_TURU { get; set; }
        public int? KULLANICI_ID { get; set; }
        public double? RAKIM { get; set; }
        public double? RAKIM_DOGRULUK { get; set; }
        /// <summary>
        /// ZAMAN_DAMGASI is a nullable double rather than a DateTime, unlike ISLEM_TARIHI.
        /// </summary>
        public double? ZAMAN_DAMGASI { get; set; }
    }
}
