/*
 * Keeps one wide record as public auto-properties with no logic or checks; every member but ID is
 * nullable or a string.
 */
using System;

namespace OBVOTIX.Model
{
    public class TBL_MEDYA
    {
        public int ID { get; set; }
        /// <summary>
        /// MEDYA_ID is separate from ID and has DIL beside it, so one MEDYA_ID may recur across
        /// records.
        /// </summary>
        public int? MEDYA_ID { get; set; }
        public string MEDYA_KOD { get; set; }
        public string DIL { get; set; }
        public int? KAYNAK_REF { get; set; }
        public int? MEDYA_REFERANS_TIP_ID { get; set; }
        /// <summary>
        /// MEDYA_YOLU, MEDYA_URL and MEDYA_BASE64 are independent strings; nothing here chooses
        /// among them or keeps them in step.
        /// </summary>
        public string MEDYA_YOLU { get; set; }
        public short? MEDYA_TIP { get; set; }
        public string MEDYA_ALT { get; set; }
        public string MEDYA_BASLIK { get; set; }
        public string MEDYA_ACIKLAMA { get; set; }
        public string BACKGROUND_COLOR { get; set; }
        public string HTML_CONTENT { get; set; }
        public string MEDYA_URL { get; set; }
        public short? VARSAYILAN { get; set; }
        public string MEDYA_BASE64 { get; set; }
        public int? SIRA { get; set; }
        public string OZEL_ALAN1 { get; set; }
        public string OZEL_ALAN2 { get; set; }
        /// <summary>
        /// OZAL_ALAN3 is a property in its own right, apart from the OZEL_ALAN names, and callers
        /// must use this exact spelling.
        /// </summary>
        public string OZAL_ALAN3 { get; set; }
        public double? OZEL_ALAN4 { get; set; }
        public double? OZEL_ALAN5 { get; set; }
        public DateTime? ISLEM_TARIHI { get; set; }
        public DateTime? GUNCELLEME_TARIHI { get; set; }
        public int? ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public int? GUNCELLEYEN_KULLANICI_ID { get; set; }
        public string FIRMA_KODU { get; set; }
        public int? FIRMA_ID { get; set; }
        public string ENTEGRASYON_KODU { get; set; }
        /// <summary>
        /// These flags are short? here, while TBL_BOLGE stores the same pair as bool?.
        /// </summary>
        public short? ESITLEME_SAGLANDI { get; set; }
        public short? AKTIF { get; set; }
    }
}
