/*
 * Data row with settable properties; MIKTAR and BIRIM_FIYAT are nullable decimals, the ID
 * references are nullable ints and AKTIF is a nullable bool.
 */
namespace OBVOTIX.Model
{
    using System;

    public partial class NETPAKET_TBL_SIPARIS_DETAY
    {
        public int ID { get; set; }
        public Nullable<int> SIPARIS_ID { get; set; }
        public Nullable<int> URUN_ID { get; set; }
        public string URUN_ADI { get; set; }
        public Nullable<decimal> MIKTAR { get; set; }
        public Nullable<decimal> BIRIM_FIYAT { get; set; }
        public string URUN_SECENEKLERI { get; set; }
        public Nullable<bool> AKTIF { get; set; }
    }
}
