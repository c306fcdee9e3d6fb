namespace OBREVIK
{
    /// <summary>
    /// Logo faturasının (LG_XXX_XX_INVOICE.EINVOICE) e-belge türü: 0 kağıt fatura, 1 e-fatura.
    /// </summary>
    public enum EInvoiceEArchive : short
    {
        /// <summary>
        /// Stored as short to match the EINVOICE column. The value 2 is defined in
        /// EInvoice_EArchiveEnum.
        /// </summary>
        NonEInvoice = 0,
        EInvoice = 1
    }
}
