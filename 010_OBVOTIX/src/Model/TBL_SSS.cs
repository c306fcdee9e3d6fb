/*
 * Has a long? HIT counter and a bool? ANONIM; nothing here increments HIT.
 */
using System;

namespace OBVOTIX.Model
{
    public class TBL_SSS
    {
        public int ID { get; set; }
        public int? PERSONEL_ID { get; set; }
        public int? UYGULAMA_ID { get; set; }
        public DateTime? TARIH { get; set; }
        public string KONU { get; set; }
        public long? HIT { get; set; }
        public bool? ANONIM { get; set; }
    }
}
