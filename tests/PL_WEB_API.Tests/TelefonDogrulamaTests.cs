/*
 * Checks phone verification over the unauthenticated endpoint: a call with an empty code comes
 * first, the six-digit code is then read back from the server log, and only that code passes, and
 * only once.
 */
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace PL_WEB_API.Tests
{
    [Collection("site")]
    public class TelefonDogrulamaTests
    {
        private readonly Site site;
        public TelefonDogrulamaTests(Site site) { this.site = site; }

        [Fact]
        public void SmsIleGelenKodDogrulanir()
        {
            // An empty code is answered -99, and the server log is searched for the code only
            // after this call.
            Assert.Equal("-99", Dogrula("5321234567", ""));
            // Takes the six digits from the first log match for this number; Groups[1] is empty
            // when nothing matches, so the later asserts fail.
            string kod = Regex.Match(File.ReadAllText(site.SunucuGunlugu), "gsm=5321234567 .*: (\\d{6})").Groups[1].Value;
            Assert.Equal("-1", Dogrula("5321234567", "000000"));
            Assert.Equal("1", Dogrula("5321234567", kod));
            // kullanılan kod ikinci kez geçmez
            Assert.Equal("-1", Dogrula("5321234567", kod));
        }

        private string Dogrula(string telefonNo, string kod)
        {
            return (string)site.Post("NoAuth/TelefonDogrulama", null, 1, "telefonNo", telefonNo, "dogrulamaKodu", kod).Item2["SonucJSON"];
        }
    }
}
