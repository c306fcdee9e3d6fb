/*
 * Keeps one record as public auto-properties with no logic or checks; apart from the int ID, every
 * member is nullable, so an unset field reads as null.
 */
using System;

namespace OBVOTIX.Model
{
    public class TBL_BOLGE
    {
        public int ID { get; set; }
        public int? PARENT_ID { get; set; }
        public string BASLIK { get; set; }
        public string KOD { get; set; }
        public string VARSAYILAN_DIL_KODU { get; set; }
        public string OZEL_ALAN1 { get; set; }
        public string OZEL_ALAN2 { get; set; }
        public string OZEL_ALAN3 { get; set; }
        public DateTime? ISLEM_TARII { get; set; }
        public int? ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public string PROJE_KODU { get; set; }
        public string FIRMA_KODU { get; set; }
        public string ENTEGRASYON_KODU { get; set; }
        /// <summary>
        /// Both flags are bool? here, whereas many sibling classes store AKTIF as short?.
        /// </summary>
        public bool? ESITLEME_SAGLANDI { get; set; }
        public bool? AKTIF { get; set; }
    }
}
