/*
 * Entity row whose nullable CariKartID refers to a Tbl_CariKart by value only, so a null means no
 * link is stored.
 */
namespace ELMETO
{
    using System;
    
    public partial class Tbl_CariKartKullanici
    {
        public int ID { get; set; }
        public Nullable<int> CariKartID { get; set; }
        public string KullaniciAdi { get; set; }
        public string Sifre { get; set; }
        public string TamAd { get; set; }
        public string Gsm { get; set; }
    }
}
