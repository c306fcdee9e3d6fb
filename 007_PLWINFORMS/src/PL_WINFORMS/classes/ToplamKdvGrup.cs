namespace PL_WINFORMS.classes
{
    // VAT total of one VAT rate, summed over the lines of a receipt or invoice.
    public class ToplamKdvGrup
    {
        public decimal KDV_ORANI { get; set; }
        public decimal TOPLAM_KDV { get; set; }
    }
}
