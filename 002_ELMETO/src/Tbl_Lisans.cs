/*
 * Entity row where every column except the key is nullable, so code reading the dates, counts,
 * package ID or LisansTuru must handle a missing value.
 */
namespace ELMETO
{
    using System;
    
    public partial class Tbl_Lisans
    {
        public int ID { get; set; }
        public Nullable<int> CariID { get; set; }
        public Nullable<System.DateTime> BaslangicTarihi { get; set; }
        public Nullable<System.DateTime> BitisTarihi { get; set; }
        public Nullable<int> KullaniciSayisi { get; set; }
        public Nullable<int> UygulamaPaketID { get; set; }
        public Nullable<short> LisansTuru { get; set; }
    }
}
