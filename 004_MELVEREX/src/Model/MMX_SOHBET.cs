/*
 * Entity keyed by ID that holds a MESAJ string between ALAN_KULLANICI_ID and
 * GONDEREN_KULLANICI_ID, with a nullable TARIH.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_SOHBET
    {
        [Key]
        public int ID { get; set; }
        public int ALAN_KULLANICI_ID { get; set; }
        public int GONDEREN_KULLANICI_ID { get; set; }
        /// <summary>
        /// GORULDU and ILETILDI are int rather than bool, so any integer fits in them, not only 0
        /// and 1.
        /// </summary>
        public int GORULDU { get; set; }
        public int ILETILDI { get; set; }
        public string MESAJ { get; set; }
        public DateTime? TARIH { get; set; }
    }
}
