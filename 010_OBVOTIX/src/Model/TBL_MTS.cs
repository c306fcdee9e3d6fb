/*
 * Contact and status fields as settable properties with no logic.
 */
using System;

namespace OBVOTIX.Model
{
    public class TBL_MTS
    {
        public int ID { get; set; }
        public string FIRMA_UNVAN { get; set; }
        public string KONU { get; set; }
        public string ICERIK { get; set; }
        /// <summary>
        /// UYGULAMA_ID is a string here, unlike the int? in most sibling classes, so joins need a
        /// conversion.
        /// </summary>
        public string UYGULAMA_ID { get; set; }
        public string TELEFON { get; set; }
        public string AD { get; set; }
        public string SOYAD { get; set; }
        public string MAIL { get; set; }
        public DateTime? TARIH { get; set; }
        public string REFERANS_KAYNAGI { get; set; }
        public string SEHIR { get; set; }
        public string BAYI { get; set; }
        public bool? SON_DURUM { get; set; }
        public string DURUM { get; set; }
    }
}
