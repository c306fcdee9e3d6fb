// Part of the payment gateway stand-ins (see Program.cs): how the stand-in "bank" answers a card, the same for every
// gateway. Rules, in order (ISO 8583 style response codes):
//   14 card number fails the Luhn check; 54 expiry date in the past; 05 card not in the test card list (do not honour);
//   82 wrong CVV or expiry for that card; 51 amount above the card's remaining limit (insufficient funds); 00 approved,
//   and the approved amount is taken off the card's limit for the rest of the run.
using System;
using System.Linq;

namespace PaymentGateways
{
    public class KartSonucu
    {
        public string Kod, Mesaj, OnayKodu;
        public bool Onay { get { return Kod == "00"; } }
    }

    public static class KartKurallari
    {
        private static readonly object kilit = new object();
        private static readonly Random rnd = new Random();

        /// <summary>Kartı ve tutarı kontrol eder; onay verirse tutarı kartın limitinden düşer (cekim = true).</summary>
        public static KartSonucu Kontrol(Ayarlar ayar, string kartNo, int ay, int yil, string cvv, decimal tutar, bool cekim)
        {
            kartNo = (kartNo ?? "").Replace(" ", "");
            if (yil < 100) yil += 2000;
            if (!Luhn(kartNo)) return new KartSonucu { Kod = "14", Mesaj = "Geçersiz kart numarası" };
            if (ay < 1 || ay > 12 || new DateTime(yil, ay, 1).AddMonths(1) <= DateTime.Today)
                return new KartSonucu { Kod = "54", Mesaj = "Kartın son kullanma tarihi geçmiş" };
            TestKarti kart = ayar.cards.FirstOrDefault(k => k.number == kartNo);
            if (kart == null) return new KartSonucu { Kod = "05", Mesaj = "İşlem onaylanmadı" };
            string[] sk = kart.expiry.Split('/');
            if (int.Parse(sk[0]) != ay || int.Parse(sk[1]) != yil || (cvv != null && cvv != kart.cvv))
                return new KartSonucu { Kod = "82", Mesaj = "CVV ya da son kullanma tarihi hatalı" };
            lock (kilit)
            {
                if (tutar <= 0 || tutar > kart.limit) return new KartSonucu { Kod = "51", Mesaj = "Yetersiz bakiye" };
                if (cekim) kart.limit -= tutar;
                return new KartSonucu { Kod = "00", Mesaj = "Onaylandı", OnayKodu = rnd.Next(100000, 999999).ToString() };
            }
        }

        public static TestKarti Bul(Ayarlar ayar, string bin)
        {
            return ayar.cards.FirstOrDefault(k => bin != null && bin.Length >= 6 && k.number.StartsWith(bin.Substring(0, 6)));
        }

        public static bool Luhn(string no)
        {
            if (no.Length < 12 || !no.All(char.IsDigit)) return false;
            int toplam = 0;
            for (int i = 0; i < no.Length; i++)
            {
                int d = no[no.Length - 1 - i] - '0';
                if (i % 2 == 1) { d *= 2; if (d > 9) d -= 9; }
                toplam += d;
            }
            return toplam % 10 == 0;
        }
    }
}
