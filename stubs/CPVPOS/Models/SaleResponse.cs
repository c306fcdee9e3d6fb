// Part of the CP.VPOS stand-in (see VPOSClient.cs): the library is not served by NuGet here; only the members PL_WEB_API uses.
namespace CP.VPOS.Models
{
    public class SaleResponse
    {
        public Enums.SaleResponseStatu statu { get; set; }
        public string message { get; set; }
        public string orderNumber { get; set; }
        public string transactionId { get; set; }
    }
}
