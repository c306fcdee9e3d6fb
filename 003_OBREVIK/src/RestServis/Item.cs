/*
 * Shapes one line of a Logo REST document for JSON serialization; properties left null are omitted
 * from the output.
 */
using Newtonsoft.Json;

namespace OBREVIK.RestServis
{
    /// <summary>
    /// Logo REST fatura/irsaliye satırı: TYPE 0 malzeme, 1 promosyon, 2 indirim (DISCOUNT_RATE), 4 hizmet.
    /// </summary>
    [JsonObject(ItemNullValueHandling = NullValueHandling.Ignore)]
    public class Item
    {
        /// <summary>
        /// SiparisKaydet sets 0 for materials, 4 when the stock reference was negative, and 2 for
        /// discount items.
        /// </summary>
        public int? TYPE { get; set; }
        public int? DETAIL_LEVEL { get; set; }
        /// <summary>
        /// Never negative when filled by SiparisKaydet, which flips negative references.
        /// </summary>
        public int? STOCKREF { get; set; }
        public double? QUANTITY { get; set; }
        public double? PRICE { get; set; }
        public double? EDT_PRICE { get; set; }
        public double? CURR_PRICE { get; set; }
        public int? EDT_CURR { get; set; }
        public int? CURR_TRANSACTION { get; set; }
        public double? RC_XRATE { get; set; }
        public double? RC_NET { get; set; }
        /// <summary>
        /// SiparisKaydet fills this only on TYPE 2 items, which carry nothing besides TYPE and this
        /// rate.
        /// </summary>
        public double? DISCOUNT_RATE { get; set; }
        public double? VAT_RATE { get; set; }
        public int? VAT_INCLUDED { get; set; }
        public string VATEXCEPT_CODE { get; set; }
        public int? UOMREF { get; set; }
        public int? USREF { get; set; }
        /// <summary>
        /// SiparisKaydet defaults UNIT_CONV1 and UNIT_CONV2 to 1 and leaves the remaining
        /// conversion factors null.
        /// </summary>
        public double? UNIT_CONV1 { get; set; }
        public double? UNIT_CONV2 { get; set; }
        public double? UNIT_CONV3 { get; set; }
        public double? UNIT_CONV4 { get; set; }
        public double? UNIT_CONV5 { get; set; }
        public double? UNIT_CONV6 { get; set; }
        public double? UNIT_CONV7 { get; set; }
        public double? UNIT_CONV8 { get; set; }
        public int? SOURCEINDEX { get; set; }
        public int? SOURCECOSTGRP { get; set; }
        public int? RET_COST_TYPE { get; set; }
        public int? CMPG_LINE_REF { get; set; }
        public int? ORDER_REFERENCE { get; set; }
        public string DESCRIPTION { get; set; }
        public string TRANS_DESCRIPTION { get; set; }
        public string AUXIL_CODE2 { get; set; }
        public kampanya CAMPAIGN_INFOS { get; set; }
    }
}
