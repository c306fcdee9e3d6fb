// A stand-in for the Hugin FP300 SDK's IPProtocol, because the vendor SDK is not served by NuGet.
namespace Hugin.POS.CompactPrinter.FP300
{
    public enum IPProtocol
    {
        TCP = 0,
        UDP = 1
    }
}
