namespace OBREVIK
{
    /// <summary>
    /// Logo faturasının (LG_XXX_XX_INVOICE.EINVOICE) e-arşiv değeri: 2 e-arşiv belgesi.
    /// </summary>
    public enum EInvoice_EArchiveEnum : short
    {
        /// <summary>
        /// Shares the EINVOICE column with EInvoiceEArchive, so the values of the two must not
        /// overlap.
        /// </summary>
        EArchiveDocument = 2
    }
}
