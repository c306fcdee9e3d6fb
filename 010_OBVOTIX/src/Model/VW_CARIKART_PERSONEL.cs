/*
 * Row combining a nullable CARIKART_ID with CARI_KOD, CARI_UNVAN, AD and SOYAD string properties.
 */
namespace OBVOTIX.Model
{
    using System;

    public partial class VW_CARIKART_PERSONEL
    {
        public int ID { get; set; }
        public Nullable<int> CARIKART_ID { get; set; }
        public string CARI_KOD { get; set; }
        public string CARI_UNVAN { get; set; }
        public string AD { get; set; }
        public string SOYAD { get; set; }
    }
}
