/*
 * Plain data shapes for the Tosla exchange, nested inside ToslaEntity. ToslaEnt carries the
 * merchant, order and hash fields. ToslaPreResult holds the returned session and transaction ids
 * with a code and message. Tosla3dRequest pairs that ThreeDSessionId with the card details.
 */
using System.Web;

namespace PL_WEB_API.aspx.Sanalpos.Tosla
{
    public class ToslaEntity
    {
            public class ToslaEnt
    {
        public string clientId { get; set; }
        public string apiUser { get; set; }
        public int Rnd { get; set; }
        public string timeSpan { get; set; }
        public string Hash { get; set; }
                public string callbackUrl { get; set; }
                public string orderId { get; set; }
                /// <summary>
                /// amount and currency are ints, so any amount must be converted to a whole number
                /// before it is set.
                /// </summary>
                public int amount { get; set; }
                public int currency { get; set; }
                public string installmentCount { get; set; }
                public string ApiPass { get; set; }
            }

            public class ToslaPreResult
            {
                public string ThreeDSessionId { get; set; }
                public string TransactionId { get; set; }
                public int Code { get; set; }
                public string Message { get; set; }
            }

            public class Tosla3dRequest
            {
                public string ThreeDSessionId { get; set; }
                public string CardHolderName { get; set; }
                public string CardNo { get; set; }
                public string ExpireDate { get; set; }
                public string Cvv { get; set; }
            }
    }
}
