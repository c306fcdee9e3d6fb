/*
 * Declares a partial property-only class with a non-nullable int ID, while each other value
 * property is Nullable, so a fresh instance has null everywhere except ID (0). It holds no logic
 * and can be passed as T to Repository's generic methods.
 */
namespace DRANOREL
{
    using System;
    
    public partial class SBT_DOVIZ
    {
        public int ID { get; set; }
        public Nullable<short> DOVIZ_ROW { get; set; }
        public string DOVIZ_ADI { get; set; }
        public string DOVIZ_KISA_ADI { get; set; }
        public string DOVIZ_SIMGE { get; set; }
        /// <summary>
        /// DOVIZ_KUR is a nullable double, unlike the decimal OZEL_ALAN_4, so its values follow
        /// binary floating-point rounding.
        /// </summary>
        public Nullable<double> DOVIZ_KUR { get; set; }
        public Nullable<short> LOGO_DOVIZ_KUR_ID { get; set; }
        public Nullable<System.DateTime> KUR_TARIHI { get; set; }
        public Nullable<bool> AKTIFLIK { get; set; }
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
