// Part of the SMS / cloud / rate file stand-in (see Program.cs): its data, read from services.json (or --config):
// the SMS gateway's accounts and the central bank's rates.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace SmsCloudRates
{
    public class Ayarlar
    {
        public List<SmsHesabi> smsUsers = new List<SmsHesabi>();
        public List<Kur> rates = new List<Kur>();

        public static Ayarlar Oku(string dosya)
        {
            return JsonConvert.DeserializeObject<Ayarlar>(File.ReadAllText(dosya));
        }
    }

    public class SmsHesabi { public string user, password; }
    public class Kur { public string code; public int unit = 1; public decimal forexBuying, forexSelling, banknoteBuying, banknoteSelling; }
}
