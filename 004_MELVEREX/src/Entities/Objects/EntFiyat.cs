/*
 * Six decimal totals with no logic of their own; decimal keeps base-ten amounts exact, unlike
 * double.
 */
namespace MELVEREX.Entities.Objects
{
    public class EntFiyat
    {
        public decimal ARATOPLAM { get; set; }
        public decimal GENELTOPLAM { get; set; }
        public decimal KDV_ORANI { get; set; }
        public decimal TOPLAM { get; set; }
        public decimal TOPLAM_ISKONTO { get; set; }
        public decimal TOPLAM_KDV { get; set; }
    }
}
