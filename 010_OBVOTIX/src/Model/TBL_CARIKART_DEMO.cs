/*
 * Carries a DateTime? start and end that may each be null; nothing here orders them or checks that
 * they form a range.
 */
using System;

namespace OBVOTIX.Model
{
    public class TBL_CARIKART_DEMO
    {
        public int ID { get; set; }
        public string UNVAN { get; set; }
        public string EPOSTA { get; set; }
        public string ILETISIM_TEL { get; set; }
        public string YETKILI { get; set; }
        public int? UYGULAMA_ID { get; set; }
        public DateTime? DEMO_BASLANGIC { get; set; }
        public DateTime? DEMO_BITIS { get; set; }
    }
}
