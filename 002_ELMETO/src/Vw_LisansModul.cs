/*
 * Read-model row that repeats the Tbl_LisansModul columns and adds ModulAdi and two decimal prices
 * typed like the Tbl_Modul price columns.
 */
namespace ELMETO
{
    using System;
    
    public partial class Vw_LisansModul
    {
        public int ID { get; set; }
        public Nullable<int> LisansID { get; set; }
        public Nullable<int> ModulID { get; set; }
        public Nullable<double> Miktar { get; set; }
        public string ModulAdi { get; set; }
        public Nullable<decimal> ModulAylikFiyat { get; set; }
        public Nullable<decimal> ModulYillikFiyat { get; set; }
    }
}
