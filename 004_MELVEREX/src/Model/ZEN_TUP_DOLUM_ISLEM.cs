/*
 * Maps fill operation rows with warehouse, firm and RAMPA_ID values, optional start, end and
 * operation times, and lot and serial texts.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class ZEN_TUP_DOLUM_ISLEM
    {
        [Key]
        public int ID { get; set; }
        public int DEPO_NR { get; set; }
        /// <summary>
        /// DOLUM_BASLANGIC and DOLUM_BITIS are both nullable, so either may be absent, and any
        /// duration computed from them must handle null.
        /// </summary>
        public DateTime? DOLUM_BASLANGIC { get; set; }
        public DateTime? DOLUM_BITIS { get; set; }
        public int FIRMA_NR { get; set; }
        public DateTime? ISLEM_TARIHI { get; set; }
        public string PARTI_NO { get; set; }
        public int RAMPA_ID { get; set; }
        public string SERI_NO { get; set; }
        /// <summary>
        /// SERI_NO_ARTAN is a required int kept beside the SERI_NO text.
        /// </summary>
        public int SERI_NO_ARTAN { get; set; }
    }
}
