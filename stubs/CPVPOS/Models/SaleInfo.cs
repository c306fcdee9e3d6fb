// Part of the CP.VPOS stand-in (see VPOSClient.cs): the library is not served by NuGet here; only the members PL_WEB_API uses.
namespace CP.VPOS.Models
{
    public class SaleInfo
    {
        public string cardNameSurname { get; set; }
        public string cardNumber { get; set; }
        public short cardExpiryDateMonth { get; set; }
        public short cardExpiryDateYear { get; set; }
        public string cardCVV { get; set; }
        public decimal amount { get; set; }
        public Enums.Currency currency { get; set; }
        public sbyte installment { get; set; }
    }
}
