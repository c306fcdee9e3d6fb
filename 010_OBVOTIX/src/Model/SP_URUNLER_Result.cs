/*
 * Flat row shape that sets product columns side by side with the prefixed groups UB_, BD_ and
 * UBF_, so a single row carries a product together with its related values. Properties are
 * settable only, with no logic.
 */
namespace OBVOTIX.Model
{
    using System;

    public partial class SP_URUNLER_Result
    {
        public int ID { get; set; }
        public Nullable<int> ERP_ID { get; set; }
        public Nullable<int> BIRIM_ID { get; set; }
        public Nullable<int> KATEGORI_ID { get; set; }
        public string KOD { get; set; }
        public string ACIKLAMA { get; set; }
        public string ACIKLAMA2 { get; set; }
        public string RESIM_URL { get; set; }
        public Nullable<double> KDV { get; set; }
        public string GRUP_KODU { get; set; }
        public string MARKA_KODU { get; set; }
        public string OZEL_KOD1 { get; set; }
        public Nullable<double> OZEL_KOD2 { get; set; }
        public Nullable<System.DateTime> OLUSTURULMA_TARIHI { get; set; }
        public Nullable<System.DateTime> GUNCELLEME_TARIHI { get; set; }
        public Nullable<int> PERSONEL_ID { get; set; }
        public Nullable<int> SIRA { get; set; }
        public Nullable<short> TUR { get; set; }
        public Nullable<short> AKTIF { get; set; }
        /// <summary>
        /// UB_ID is a non-nullable int, unlike the other UB_ fields, so it reads 0 rather than null
        /// when unset; UB_BARKOD1 to UB_BARKOD5 hold separate string values.
        /// </summary>
        public int UB_ID { get; set; }
        public Nullable<int> UB_ERP_ID { get; set; }
        public string UB_BARKOD1 { get; set; }
        public string UB_BARKOD2 { get; set; }
        public string UB_BARKOD3 { get; set; }
        public string UB_BARKOD4 { get; set; }
        public string UB_BARKOD5 { get; set; }
        /// <summary>
        /// The BD_ columns repeat the TBL_BIRIM_DETAY fields KOD, ACIKLAMA, KISALTMA, DONUSUM1,
        /// DONUSUM2 and ANA_BIRIM with the same types; BD_ID, like UB_ID, is a non-nullable int.
        /// </summary>
        public int BD_ID { get; set; }
        public Nullable<int> BD_ERP_ID { get; set; }
        public string BD_KOD { get; set; }
        public string BD_ACIKLAMA { get; set; }
        public string BD_KISALTMA { get; set; }
        public Nullable<double> BD_DONUSUM1 { get; set; }
        public Nullable<double> BD_DONUSUM2 { get; set; }
        public Nullable<short> BD_ANA_BIRIM { get; set; }
        /// <summary>
        /// UBF_ID is nullable, unlike UB_ID and BD_ID, and so is every UBF_ field, so the whole
        /// group may be empty in a row; flags are nullable shorts, while the price and both INDIRIM
        /// values are nullable doubles.
        /// </summary>
        public Nullable<int> UBF_ID { get; set; }
        public Nullable<int> UBF_ERP_ID { get; set; }
        public string UBF_KOD { get; set; }
        public string UBF_ACIKLAMA { get; set; }
        public string UBF_CARI_KOD { get; set; }
        public string UBF_CARI_OZEL_KOD { get; set; }
        public Nullable<short> UBF_CARI_TUR { get; set; }
        public Nullable<double> UBF_FIYAT { get; set; }
        public Nullable<short> UBF_KDV_DAHIL { get; set; }
        public Nullable<short> UBF_DOVIZ_TUR { get; set; }
        public Nullable<short> UBF_ONCELIK { get; set; }
        public Nullable<short> UBF_DONUSUM { get; set; }
        public Nullable<double> UBF_INDIRIM1 { get; set; }
        public Nullable<double> UBF_INDIRIM2 { get; set; }
        public Nullable<short> UBF_TUR { get; set; }
    }
}
