namespace OBREVIK
{
    /// <summary>
    /// İş katmanının Logo kodları.
    /// </summary>
    public static class Enums
    {
        /// <summary>
        /// Kasa toplamlarının türü (LG_XXX_XX_CSHTOTS.TOTTYPE): 1 günlük işlem toplamı, 2 genel (devreden) toplam,
        /// 3 günlük bakiye (BLL_CSHTOTS her kasa hareketinde üçünü de günceller).
        /// </summary>
        public enum CsHTotTypes : short
        {
            /// <summary>
            /// These values are the stored TOTTYPE codes, so renumbering them breaks existing
            /// totals rows.
            /// </summary>
            DailyTransactionTotal = 1,
            DailyBalanceTotal = 2,
            DailyBalance = 3
        }
    }
}
