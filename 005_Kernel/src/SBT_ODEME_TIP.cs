/*
 * Declares a partial property-only class with a non-nullable int ID, a Nullable int TIP and
 * further Nullable value properties and strings. A new instance has ID 0 and null in every other
 * property. It holds no logic and fits Repository's class-constrained generic methods.
 */
namespace DRANOREL
{
    using System;
    
    public partial class SBT_ODEME_TIP
    {
        public int ID { get; set; }
        public string ADI { get; set; }
        public Nullable<int> TIP { get; set; }
        public string OZEL_ALAN_1 { get; set; }
        public string OZEL_ALAN_2 { get; set; }
        public Nullable<bool> OZEL_ALAN_3 { get; set; }
        public Nullable<decimal> OZEL_ALAN_4 { get; set; }
        public Nullable<System.DateTime> OZEL_ALAN_5 { get; set; }
        public Nullable<System.DateTime> T_ISLEM_TARIHI { get; set; }
        public Nullable<int> T_ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        public string FIRMA_KODU { get; set; }
        public string SENK_KODU { get; set; }
        public Nullable<short> SENK_DURUMU { get; set; }
        public Nullable<bool> AKTIF { get; set; }
        public string NFC_ID { get; set; }
        public string RF_ID { get; set; }
    }
}
