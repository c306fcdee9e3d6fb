/*
 * Fatura/irsaliye header DTO that Newtonsoft.Json serializes for the Logo REST service. The
 * class-level `ItemNullValueHandling.Ignore` drops every null member from the JSON. Because of
 * that, nullable value types and null strings are left out of the payload, while non-nullable
 * members are always written. The document lines hang off `TRANSACTIONS`.
 */
using System;
using Newtonsoft.Json;

namespace OBREVIK.RestServis
{
    /// <summary>
    /// Logo REST servisine (api/v1/salesInvoices, purchaseInvoices, salesDispatches, purchaseDispatches) gönderilen
    /// fatura/irsaliye başlığı. Verilmeyen alanlar gönderilmez; Logo onları kendi varsayılanıyla doldurur.
    /// </summary>
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class RestServisBelgeEntity
    {
        /// <summary>
        /// Nullable, so an unassigned value stays null and is left out of the JSON instead of being
        /// sent as 0.
        /// </summary>
        public int? TYPE { get; set; }
        /// <summary>
        /// A string is left out only when it is null. An empty string is still sent.
        /// </summary>
        public string NUMBER { get; set; }
        public DateTime? DATE { get; set; }
        public int? TIME { get; set; }
        public DateTime? DOC_DATE { get; set; }
        public string DOC_NUMBER { get; set; }
        public string AUXIL_CODE { get; set; }
        public string AUTH_CODE { get; set; }
        public string GUID { get; set; }
        public string ARP_CODE { get; set; }
        /// <summary>
        /// Unlike the other numeric fields, this is a plain int, so it is always serialized, as 0
        /// if never assigned.
        /// </summary>
        public int CLIENTREF { get; set; }
        public string SHIPLOC_CODE { get; set; }
        public DateTime? SHIP_DATE { get; set; }
        public int? SHIP_TIME { get; set; }
        public string SHIPPING_AGENT { get; set; }
        public string SHIPMENT_TYPE { get; set; }
        public string TRADING_GRP { get; set; }
        public int? DIVISION { get; set; }
        public int? DEPARTMENT { get; set; }
        public int? FACTORY { get; set; }
        public int? SOURCE_WH { get; set; }
        public int? SOURCE_COST_GRP { get; set; }
        public int? SALESMANREF { get; set; }
        public int? PAYDEFREF { get; set; }
        public int? CURRSEL_TOTALS { get; set; }
        public int? CURRSEL_DETAILS { get; set; }
        public int? CURR_TRANSACTION { get; set; }
        public int? CURR_INVOICE { get; set; }
        public double? TC_RATE { get; set; }
        public double? TC_XRATE { get; set; }
        public double? RC_XRATE { get; set; }
        public double? RC_NET { get; set; }
        public int? EINVOICE { get; set; }
        public int? EINVOICE_PROFILEID { get; set; }
        public int? EINSTEAD_OF_DISPATCH { get; set; }
        public int? EARCHIVEDETR_INSTEADOFDESP { get; set; }
        public string NOTES1 { get; set; }
        public string NOTES2 { get; set; }
        public string NOTES3 { get; set; }
        public string NOTES4 { get; set; }
        /// <summary>
        /// If null, the JSON has no line collection at all.
        /// </summary>
        public TRANSACTIONS TRANSACTIONS { get; set; }
        /// <summary>
        /// Starts as a fresh instance, so it is serialized unless a caller sets it to null.
        /// </summary>
        public DataObjectParameter DataObjectParameter { get; set; } = new DataObjectParameter();
    }
}
