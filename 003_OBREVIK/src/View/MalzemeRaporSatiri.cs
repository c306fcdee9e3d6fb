namespace OBREVIK.View
{
    /// <summary>Detaylı malzeme raporunun bir satırı: malzeme ve toplamları.</summary>
    public class MalzemeRaporSatiri
    {
        public int STOCKREF { get; set; }
        public string ITEM_CODE { get; set; }
        public string ITEM_NAME { get; set; }
        /// <summary>
        /// Totals are doubles, so summed amounts can carry small rounding differences.
        /// </summary>
        public double TOPLAM_MIKTAR { get; set; }
        public double TOPLAM_TUTAR { get; set; }
        public int SATIR_SAYISI { get; set; }
    }
}
