/*
 * Read-model row whose first six columns match Tbl_CariKartKullanici and whose later columns match
 * fields of Tbl_Lisans and Tbl_LisansEkBilgi, giving one flat record per row.
 */
namespace ELMETO
{
    using System;
    
    public partial class Vw_CariKartKullanici
    {
        public int ID { get; set; }
        public Nullable<int> CariKartID { get; set; }
        public string KullaniciAdi { get; set; }
        public string Sifre { get; set; }
        public string TamAd { get; set; }
        public string Gsm { get; set; }
        /// <summary>
        /// LisansID is a non-nullable int here, unlike the nullable LisansID columns in the tables,
        /// so each row of this set carries a value for it.
        /// </summary>
        public int LisansID { get; set; }
        public Nullable<System.DateTime> LisansBaslangic { get; set; }
        public Nullable<System.DateTime> LisansBitis { get; set; }
        public Nullable<int> KullaniciSayisi { get; set; }
        public string DbAdres { get; set; }
        public string DbName { get; set; }
        public string DbPass { get; set; }
        public string DbUserName { get; set; }
        public string UygulamaAdres { get; set; }
        public string LisansModulJson { get; set; }
    }
}
