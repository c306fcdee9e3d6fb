/*
 * Uses a long ID and short? codes; KULLANILMA_DURUMU is a number rather than a bool?, so null is a
 * third state.
 */
using System;

namespace OBVOTIX.Model
{
    public class TBL_DOGRULAMA
    {
        public long ID { get; set; }
        public int? CARI_KART_ID { get; set; }
        public short? DOGRULAMA_TURU { get; set; }
        public string DOGRULAMA_KODU { get; set; }
        public short? KULLANILMA_DURUMU { get; set; }
        public DateTime? ISLEM_TARIHI { get; set; }
    }
}
