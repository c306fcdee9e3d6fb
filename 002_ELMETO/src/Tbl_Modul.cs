/*
 * Entity row holding a name, two nullable decimal prices, two further text columns and a nullable
 * Sira integer.
 */
namespace ELMETO
{
    using System;
    
    public partial class Tbl_Modul
    {
        public int ID { get; set; }
        public string Adi { get; set; }
        public Nullable<decimal> AylikFiyat { get; set; }
        public Nullable<decimal> YillikFiyat { get; set; }
        public string IconData { get; set; }
        public string Renk { get; set; }
        public Nullable<int> Sira { get; set; }
    }
}
