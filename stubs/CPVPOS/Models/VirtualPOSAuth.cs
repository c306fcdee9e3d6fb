// Part of the CP.VPOS stand-in (see VPOSClient.cs): the library is not served by NuGet here; only the members PL_WEB_API uses.
namespace CP.VPOS.Models
{
    public class VirtualPOSAuth
    {
        public string bankCode { get; set; }
        public string merchantID { get; set; }
        public string merchantUser { get; set; }
        public string merchantPassword { get; set; }
        public string merchantStorekey { get; set; }
        public bool testPlatform { get; set; }
    }
}
