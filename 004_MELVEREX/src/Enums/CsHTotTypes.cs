namespace MELVEREX.Enums
{
    /// <summary>Logo kasa toplamları (CSHTOTS.TOTTYPE): 1 günlük işlem toplamı, 2 günlük bakiye toplamı.</summary>
    public enum CsHTotTypes : short
    {
        /// <summary>
        /// The short base type lets a TOTTYPE value be cast to and from this enum directly.
        /// </summary>
        DailyTransactionTotal = 1,
        DailyBalanceTotal = 2
    }
}
