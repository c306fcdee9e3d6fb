// Part of the CP.VPOS stand-in (see VPOSClient.cs): the library is not served by NuGet here; only the members PL_WEB_API uses.
namespace CP.VPOS.Enums
{
    /// <summary>ISO 4217 sayısal para birimi kodları.</summary>
    public enum Currency
    {
        TRY = 949
    }
}
