/*
 * Holds the values of one Sipay paySmart3D payment request: card data, currency, installments,
 * invoice, amounts, line items, return and cancel URLs, buyer name, merchant and commission
 * settings, hash key and recurring payment settings. The Sipay return page reads InvoiceId from
 * the instance kept as Session["ent"] and matches it against the callback's invoice_id.
 */
using System;
using System.Collections.Generic;

namespace SanalPosEntities
{
    /// <summary>Sipay paySmart3D isteğinin alanları (anasayfa.GenerateFormHtmlToRedirect forma yazar).</summary>
    [Serializable]
    public class SipayOdemeEntity
    {
        public string CCHolderName { get; set; }
        public string CCNo { get; set; }
        public string ExpiryMonth { get; set; }
        public string ExpiryYear { get; set; }
        public string CCV { get; set; }
        public string CurrencyId { get; set; }
        public string CurrencyCode { get; set; }
        public int InstallmentsNumber { get; set; }
        public string InvoiceId { get; set; }
        public string InvoiceDescription { get; set; }
        public decimal Total { get; set; }
        public decimal PayableAmount { get; set; }
        public string discount { get; set; }
        public string coupon { get; set; }
        /// <summary>
        /// Starts as an empty list, so items can be added without creating the list first.
        /// </summary>
        public List<SipayOdemeItems> Items { get; set; } = new List<SipayOdemeItems>();
        public string ReturnUrl { get; set; }
        public string CancelUrl { get; set; }
        public string Name { get; set; }
        public string SurName { get; set; }
        public string merchant_key { get; set; }
        public string commission_by { get; set; }
        public int is_commission_from_user { get; set; }
        /// <summary>
        /// HashKey is the settable value and hash_key below only reads it, so setting HashKey
        /// changes both.
        /// </summary>
        public string HashKey { get; set; }
        /// <summary>Sipay'in alan adıyla HashKey (formdaki hash_key).</summary>
        public string hash_key { get { return HashKey; } }
        public bool IsRecurringPayment { get; set; }
        public string order_type { get; set; }
        public int recurring_payment_number { get; set; }
        public string recurring_payment_cycle { get; set; }
        public int recurring_payment_interval { get; set; }
        public string recurring_web_hook_key { get; set; }
    }
}
