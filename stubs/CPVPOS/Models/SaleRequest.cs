// Part of the CP.VPOS stand-in (see VPOSClient.cs): the library is not served by NuGet here; only the members PL_WEB_API uses.
namespace CP.VPOS.Models
{
    public class SaleRequest
    {
        public string orderNumber { get; set; }
        public string customerIPAddress { get; set; }
        public SaleInfo saleInfo { get; set; }
        public CustomerInfo invoiceInfo { get; set; }
        public CustomerInfo shippingInfo { get; set; }
        public Payment3D payment3D { get; set; }
    }
}
