using System.Collections.Generic;

namespace OBREVIK.RestServis
{
    /// <summary>
    /// Logo REST satırına uygulanan kampanyalar.
    /// </summary>
    public class kampanya
    {
        /// <summary>
        /// A null list is written as null, because this class does not ignore null members.
        /// </summary>
        public List<kampanyaItem> items { get; set; }
    }
}
