namespace PL_WINFORMS.classes
{
    // Bir KDV oranının toplamı; fişin veya faturanın satırları üzerinden toplanır.
    public class ToplamKdvGrup
    {
        /// <summary>
        /// Groups match on decimal equality, so 18 and 18.0 share one group.
        /// </summary>
        public decimal KDV_ORANI { get; set; }
        public decimal TOPLAM_KDV { get; set; }
    }
}
