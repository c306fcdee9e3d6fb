namespace OBREVIK.DorsaRel
{
    /// <summary>
    /// Logo tablolarında ortak kullanılan kodlar.
    /// </summary>
    public static class DBCommons
    {
        /// <summary>
        /// Ödeme/tahsilat hareketinin (LG_XXX_XX_PAYTRANS.MODULENR) kaynak modülü.
        /// Diğer çağıranlar kasa için 10, cari için 5, çek/senet için 6 verir; faturada Logo 4 kullanır.
        /// </summary>
        public enum TransactionSourceType : short
        {
            /// <summary>
            /// Only the sales invoice source is named here. Other callers pass their module numbers
            /// directly.
            /// </summary>
            SALES_INVOICE = 4
        }
    }
}
