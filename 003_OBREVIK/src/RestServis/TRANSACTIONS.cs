namespace OBREVIK.RestServis
{
    /// <summary>
    /// Logo REST belgesinin satırları.
    /// </summary>
    public class TRANSACTIONS
    {
        /// <summary>
        /// TRANSACTIONS does not ignore null members, so a null array is written as null.
        /// </summary>
        public Item[] items { get; set; }
    }
}
