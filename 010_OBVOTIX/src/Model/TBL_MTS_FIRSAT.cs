/*
 * Each entry points to a parent through MTS_ID, and many may share it; UYGULAMA_ID is a string
 * rather than int?.
 */
using System;

namespace OBVOTIX.Model
{
    public class TBL_MTS_FIRSAT
    {
        public int ID { get; set; }
        public DateTime? TARIH { get; set; }
        public int? PERSONEL_ID { get; set; }
        public string ACIKLAMA { get; set; }
        public string OZEL_ACIKLAMA { get; set; }
        public string UYGULAMA_ID { get; set; }
        public string GORUSULEN_KISI { get; set; }
        public string YORUM { get; set; }
        public bool? SON_DURUM { get; set; }
        public int? MTS_ID { get; set; }
    }
}
