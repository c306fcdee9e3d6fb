/*
 * Data row with settable properties; ID is a plain int, while the int references, SIPARIS_TARIHI,
 * the decimal TOPLAM_FIYAT and the AKTIF flag are nullable, and FIRMA_SERVIS_ADRESI is a string.
 */
namespace OBVOTIX.Model
{
    using System;

    public partial class NETPAKET_TBL_SIPARIS_BASLIK
    {
        public int ID { get; set; }
        public Nullable<int> KULLANICI_ID { get; set; }
        public Nullable<int> ADRES_ID { get; set; }
        public Nullable<int> FIRMA_SIPARIS_ID { get; set; }
        public Nullable<int> FIRMA_CARI_ID { get; set; }
        public string FIRMA_SERVIS_ADRESI { get; set; }
        public Nullable<System.DateTime> SIPARIS_TARIHI { get; set; }
        public Nullable<decimal> TOPLAM_FIYAT { get; set; }
        public Nullable<bool> AKTIF { get; set; }
    }
}
