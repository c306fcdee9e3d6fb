/*
 * Row with a nullable TEKLIF_ID reference and nullable double totals named as in VW_TEKLIF:
 * ISKONTO_TOPLAM, GENEL_TOPLAM, KDV_TOPLAM, ARA_TOPLAM and TOPLAM.
 */
namespace OBVOTIX.Model
{
    using System;

    public partial class VW_TEKLIF_DETAY
    {
        public int ID { get; set; }
        public Nullable<int> TEKLIF_ID { get; set; }
        public Nullable<double> ISKONTO_TOPLAM { get; set; }
        public Nullable<double> GENEL_TOPLAM { get; set; }
        public Nullable<double> KDV_TOPLAM { get; set; }
        public Nullable<double> ARA_TOPLAM { get; set; }
        public Nullable<double> TOPLAM { get; set; }
    }
}
