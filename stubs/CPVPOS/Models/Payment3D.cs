// Part of the CP.VPOS stand-in (see VPOSClient.cs): the library is not served by NuGet here; only the members PL_WEB_API uses.
namespace CP.VPOS.Models
{
    public class Payment3D
    {
        public bool confirm { get; set; }
        public string returnURL { get; set; }
    }
}
