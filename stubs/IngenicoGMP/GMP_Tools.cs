// A stand-in for the Ingenico GMP3 sample's GMP_Tools, because the vendor library is not here: byte buffers to text.
using System.Text;

namespace GmpSampleSim
{
    public static class GMP_Tools
    {
        public static string GetStringFromBytes(byte[] bytes)
        {
            return Encoding.ASCII.GetString(bytes).TrimEnd('\0');
        }

        public static string SetEncoding(byte[] bytes)
        {
            return Encoding.UTF8.GetString(bytes).TrimEnd('\0');
        }
    }
}
