/*
 * Row holding nullable CARIKART_ID, BAYI_ID, TEMSILCI and UYGULAMA_ID ints beside the CARI_UNVAN,
 * UST_BAYI_UNVAN and UYGULAMA_ADI strings, plus a nullable LISANS_BITIS DateTime.
 */
namespace OBVOTIX.Model
{
    using System;

    public partial class VW_LISANS
    {
        public int ID { get; set; }
        public Nullable<int> CARIKART_ID { get; set; }
        public string CARI_UNVAN { get; set; }
        public Nullable<int> BAYI_ID { get; set; }
        public string UST_BAYI_UNVAN { get; set; }
        public Nullable<int> TEMSILCI { get; set; }
        public Nullable<int> UYGULAMA_ID { get; set; }
        public string UYGULAMA_ADI { get; set; }
        public Nullable<System.DateTime> LISANS_BITIS { get; set; }
    }
}
