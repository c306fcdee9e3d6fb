/*
 * Each entry points to a parent through FIRSAT_ID; many entries may share one FIRSAT_ID, and only
 * TARIH can order them.
 */
using System;

namespace OBVOTIX.Model
{
    public class TBL_FIRSAT_DETAY
    {
        public int ID { get; set; }
        public int? FIRSAT_ID { get; set; }
        public DateTime? TARIH { get; set; }
        public int? PERSONEL_ID { get; set; }
        public string TALEP { get; set; }
        public string ACIKLAMA { get; set; }
        public string MUSTERI_YORUMU { get; set; }
        public string TEKLIF_NO { get; set; }
        public string ODEME { get; set; }
        public int? DURUM_ID { get; set; }
    }
}
