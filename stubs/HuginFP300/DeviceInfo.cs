// A stand-in for the Hugin FP300 SDK's DeviceInfo (the external device a fiscal printer is matched with),
// because the vendor SDK is not served by NuGet.
using System.Net;

namespace Hugin.POS.CompactPrinter.FP300
{
    public class DeviceInfo
    {
        public string Brand { get; set; }
        public string Model { get; set; }
        public IPAddress IP { get; set; }
        public IPProtocol IPProtocol { get; set; }
        public int Port { get; set; }
        public string TerminalNo { get; set; }
        public string Version { get; set; }
        public string SerialNum { get; set; }
    }
}
