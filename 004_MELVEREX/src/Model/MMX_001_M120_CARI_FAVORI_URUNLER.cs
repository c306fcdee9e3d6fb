/*
 * Links a CARI_ID to a URUN_ID with a unit id, a type id, a price and a record date, all nullable.
 */
namespace MELVEREX.Model
{
    using System;
    
    public class MMX_001_M120_CARI_FAVORI_URUNLER
    {
        public MMX_001_M120_CARI_FAVORI_URUNLER()
        {
        }
    
        public int ID { get; set; }
        public Nullable<int> CARI_ID { get; set; }
        public Nullable<int> URUN_ID { get; set; }
        public Nullable<int> BIRIM_ID { get; set; }
        public Nullable<int> TIP_ID { get; set; }
        /// <summary>
        /// FIYAT is decimal, unlike the double amounts in other models, so decimal fractions are
        /// held exactly.
        /// </summary>
        public Nullable<decimal> FIYAT { get; set; }
        public Nullable<System.DateTime> KAYIT_TARIHI { get; set; }
    }
}
