// Part of the payment gateway stand-ins (see Program.cs): the merchants each stand-in knows and the test cards of
// its "banks", read from gateways.json (or the file given with --config).
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace PaymentGateways
{
    public class Ayarlar
    {
        public List<ToslaUye> tosla = new List<ToslaUye>();
        public List<SipayUye> sipay = new List<SipayUye>();
        public List<NetTahsilatUye> netTahsilat = new List<NetTahsilatUye>();
        public List<AkbankUye> akbank = new List<AkbankUye>();
        public List<TestKarti> cards = new List<TestKarti>();
        public List<SanalPosTanimi> virtualPos = new List<SanalPosTanimi>();

        public static Ayarlar Oku(string dosya)
        {
            return JsonConvert.DeserializeObject<Ayarlar>(File.ReadAllText(dosya));
        }
    }

    public class ToslaUye { public string clientId, apiUser, apiPass; }
    public class SipayUye { public string appId, appSecret, merchantKey; }
    public class NetTahsilatUye { public string userName, password; }
    public class AkbankUye { public string clientId, storeKey; }
    public class TestKarti { public string number, expiry, cvv, name, bank; public decimal limit; public bool debit; }
    public class SanalPosTanimi { public int id; public string bank; public int[] instalments; public decimal[] rates; }
}
