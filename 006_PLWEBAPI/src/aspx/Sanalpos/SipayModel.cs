/*
 * Plain data holders for card payment installment details and commission data, with no behavior of
 * their own.
 */
namespace PL_WEB_API.aspx.Sanalpos
{
    public class SipayTaksit
    {
        public string card_type { get; set; }
        public string card_program { get; set; }
        public string card_scheme { get; set; }
        public double payable_amount { get; set; }
        public string hash_key { get; set; }
        public double amount_to_be_paid { get; set; }
        public string title { get; set; }

        /// <summary>
        /// These nullable ints start at the values shown, so an object created without setting them
        /// reads 0 or 1 rather than null, while an explicit null assignment still leaves null.
        /// </summary>
        public int? pos_id { get; set; } = 0;
        public int? campaign_id { get; set; } = 0;
        public int? allocation_id { get; set; } = 0;
        public int? installment { get; set; } = 1;
        public int? installments_number { get; set; } = 1;
        /// <summary>
        /// Starts as "TRY" alongside currency_id 1 when neither is set.
        /// </summary>
        public string currency_code { get; set; } = "TRY";
        public int? currency_id { get; set; } = 1;
        public decimal user_commission_percentage { get; set; }
    }

    public class CommissionData
    {
        public int? Installment { get; set; }
        public decimal UserCommissionPercentage { get; set; }
        public string CardType { get; set; }
    }
}
