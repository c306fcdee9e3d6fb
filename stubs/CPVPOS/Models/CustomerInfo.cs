// Part of the CP.VPOS stand-in (see VPOSClient.cs): the library is not served by NuGet here; only the members PL_WEB_API uses.
namespace CP.VPOS.Models
{
    public class CustomerInfo
    {
        public string taxNumber { get; set; }
        public string taxOffice { get; set; }
        public string name { get; set; }
        public string surname { get; set; }
        public string emailAddress { get; set; }
        public string phoneNumber { get; set; }
        public Enums.Country country { get; set; }
        public string cityName { get; set; }
        public string townName { get; set; }
        public string addressDesc { get; set; }
        public string postCode { get; set; }
    }
}
