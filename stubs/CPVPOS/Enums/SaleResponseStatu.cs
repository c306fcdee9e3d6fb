// Part of the CP.VPOS stand-in (see VPOSClient.cs): the library is not served by NuGet here; only the members PL_WEB_API uses.
namespace CP.VPOS.Enums
{
    public enum SaleResponseStatu
    {
        Success = 1,
        Error = 2,
        RedirectURL = 3,
        RedirectHTML = 4
    }
}
