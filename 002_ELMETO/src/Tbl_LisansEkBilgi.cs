/*
 * Entity row of text columns tied to a Tbl_Lisans by the nullable LisansID; the same column names
 * reappear in Vw_CariKartKullanici.
 */
namespace ELMETO
{
    using System;
    
    public partial class Tbl_LisansEkBilgi
    {
        public int ID { get; set; }
        public Nullable<int> LisansID { get; set; }
        public string DbAdres { get; set; }
        public string DbUserName { get; set; }
        public string DbPass { get; set; }
        public string DbName { get; set; }
        public string UygulamaAdres { get; set; }
    }
}
