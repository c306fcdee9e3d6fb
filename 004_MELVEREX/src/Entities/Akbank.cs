/*
 * Six string settings with no defaults; each stays null until a caller or deserializer assigns it.
 */
namespace MELVEREX.Entities
{
    public class Akbank
    {
        public string clientCode { get; set; }
        public string clientSifre { get; set; }
        public string clientUserName { get; set; }
        public string odemeUrl { get; set; }
        public string returnUrl { get; set; }
        public string storeKey { get; set; }
    }
}
