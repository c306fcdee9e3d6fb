/*
 * One line item of a Sipay payment request, with name, unit price, quantity and description.
 */
using System;

namespace SanalPosEntities
{
    /// <summary>Sipay ödeme isteğindeki kalem (items).</summary>
    [Serializable]
    public class SipayOdemeItems
    {
        public string name { get; set; }
        public decimal price { get; set; }
        public int quantity { get; set; }
        public string description { get; set; }
    }
}
