/*
 * Entity row keyed by ID with a nullable timestamp, an ACIKLAMA string, and integer and short
 * codes; System is imported for DateTime.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_CLIENT_YETKILI_ONAY
    {
        [Key]
        public int ID { get; set; }
        public string ACIKLAMA { get; set; }
        public DateTime? ISLEM_TARIHI { get; set; }
        /// <summary>
        /// ISLEM_TURU and YETKI_DURUMU are short, so each one holds only values from -32768 to
        /// 32767.
        /// </summary>
        public short ISLEM_TURU { get; set; }
        public int ISLEM_YAPAN_CLIENT_ID { get; set; }
        public int KAYNAK_REF { get; set; }
        public int MMX_CLIENT_ID_YETKILI { get; set; }
        public short YETKI_DURUMU { get; set; }
    }
}
