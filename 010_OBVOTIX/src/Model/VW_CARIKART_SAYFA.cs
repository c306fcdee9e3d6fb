/*
 * Data row that ties a nullable CARIKART_ID to a nullable SAYFA_ID, with PARENT_ID and SIRA as
 * nullable ints, strings such as SAYFA_ADI, TS_KOMPONENT, FA_ICON and ION_ICON, short flags
 * OZEL_SAYFA, ANASAYFADA_GOSTER and AKTIF, and OZEL_ALAN1 to OZEL_ALAN3 typed string, bool and
 * double.
 */
namespace OBVOTIX.Model
{
    using System;

    public partial class VW_CARIKART_SAYFA
    {
        public int ID { get; set; }
        public Nullable<int> CARIKART_ID { get; set; }
        public Nullable<int> SAYFA_ID { get; set; }
        public string CULTURE { get; set; }
        public Nullable<int> PARENT_ID { get; set; }
        public string SAYFA_ADI { get; set; }
        public string TS_KOMPONENT { get; set; }
        public string FA_ICON { get; set; }
        public string ION_ICON { get; set; }
        public Nullable<short> OZEL_SAYFA { get; set; }
        public Nullable<short> ANASAYFADA_GOSTER { get; set; }
        public string SAYFA_CLASS { get; set; }
        public Nullable<short> AKTIF { get; set; }
        public Nullable<int> SIRA { get; set; }
        public string OZEL_ALAN1 { get; set; }
        public Nullable<bool> OZEL_ALAN2 { get; set; }
        public Nullable<double> OZEL_ALAN3 { get; set; }
    }
}
