/*
 * Each entry is keyed by LISANS_ID; many entries may share that key, and only ISLEM_TARIHI orders
 * them.
 */
using System;

namespace OBVOTIX.Model
{
    public class TBL_LISANS_HAREKET
    {
        public int ID { get; set; }
        public int? LISANS_ID { get; set; }
        public DateTime? ISLEM_TARIHI { get; set; }
        public string UYGULAMA_SURUM { get; set; }
        public string HDD_SERI { get; set; }
        public string WINDOWS_KULLANICI { get; set; }
        public int? PERSONEL_ID { get; set; }
    }
}
