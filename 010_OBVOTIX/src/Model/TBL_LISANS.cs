/*
 * Carries a DateTime? start and end and int? counts; nothing orders the dates or bounds the
 * counts, so readers must handle null and reversed ranges.
 */
using System;

namespace OBVOTIX.Model
{
    public class TBL_LISANS
    {
        public int ID { get; set; }
        public int? CARIKART_ID { get; set; }
        public int? UYGULAMA_PAKET_ID { get; set; }
        public string HDD_SERI { get; set; }
        public short? LISANS_TURU_ID { get; set; }
        public int? KULLANICI_SAYISI { get; set; }
        public DateTime? LISANS_BASLANGIC { get; set; }
        public DateTime? LISANS_BITIS { get; set; }
        public int? SUBE_SAYISI { get; set; }
    }
}
