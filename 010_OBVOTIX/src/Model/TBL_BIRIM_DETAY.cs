/*
 * Data row whose DONUSUM1 and DONUSUM2 are nullable doubles and ANA_BIRIM a nullable short; the
 * same fields reappear with a BD_ prefix in SP_URUNLER_Result, and GUNCELLEME_TARIHI is a nullable
 * DateTime.
 */
namespace OBVOTIX.Model
{
    using System;

    public partial class TBL_BIRIM_DETAY
    {
        public int ID { get; set; }
        public Nullable<int> ERP_ID { get; set; }
        public Nullable<int> BIRIM_ID { get; set; }
        public string KOD { get; set; }
        public string ACIKLAMA { get; set; }
        public string KISALTMA { get; set; }
        public Nullable<double> DONUSUM1 { get; set; }
        public Nullable<double> DONUSUM2 { get; set; }
        public Nullable<short> ANA_BIRIM { get; set; }
        public Nullable<System.DateTime> GUNCELLEME_TARIHI { get; set; }
        public Nullable<short> AKTIF { get; set; }
    }
}
