/*
 * Entity keyed by ID that records a required KULLANICI_ID and short LOG_TURU, plus nullable
 * CARI_ID and ISLEM_TARIHI; System is imported for DateTime.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_LOG
    {
        [Key]
        public int ID { get; set; }
        public int? CARI_ID { get; set; }
        public DateTime? ISLEM_TARIHI { get; set; }
        public int KULLANICI_ID { get; set; }
        public short LOG_TURU { get; set; }
        public string OZEL_ALAN1 { get; set; }
    }
}
