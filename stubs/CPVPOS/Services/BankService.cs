// Part of the CP.VPOS stand-in (see VPOSClient.cs): the library is not served by NuGet here; only the members PL_WEB_API uses.
namespace CP.VPOS.Services
{
    /// <summary>Banka kodları (EFT kodları).</summary>
    public static class BankService
    {
        public const string ZiraatBankasi = "0010";
    }
}
