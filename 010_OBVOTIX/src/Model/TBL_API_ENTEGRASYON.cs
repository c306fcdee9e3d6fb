/*
 * Data row pairing IP_ADRES, KULLANICI_ADI and KULLANICI_SIFRE strings with a nullable
 * KULLANICI_ID and a nullable short TUR.
 */
namespace OBVOTIX.Model
{
    using System;

    public partial class TBL_API_ENTEGRASYON
    {
        public int ID { get; set; }
        public string IP_ADRES { get; set; }
        public string KULLANICI_ADI { get; set; }
        public string KULLANICI_SIFRE { get; set; }
        public Nullable<int> KULLANICI_ID { get; set; }
        public Nullable<short> TUR { get; set; }
    }
}
