/*
 * Settable properties with no logic or checks.
 */
using System;

namespace OBVOTIX.Model
{
    public class TBL_KK_TAHSILAT
    {
        public int ID { get; set; }
        public int? BANKA_ID { get; set; }
        public string KART_NO { get; set; }
        public string KART_SAHIBI { get; set; }
        /// <summary>
        /// TAKSIT_SAYISI is a string, so callers must parse it; TUTAR is decimal? to keep amounts
        /// exact.
        /// </summary>
        public string TAKSIT_SAYISI { get; set; }
        public decimal? TUTAR { get; set; }
        public string ISLEM_SONUC_KODU { get; set; }
        public string ISLEM_SONUCU { get; set; }
        public DateTime? ISLEM_TARIHI { get; set; }
    }
}
