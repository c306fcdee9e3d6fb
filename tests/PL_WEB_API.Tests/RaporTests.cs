/*
 * Checks that the report's tur value filters the seeded accounts: 2 returns both codes, 0 only
 * 120.01.001 and 1 only 320.01.001.
 */
using System.Linq;
using Xunit;

namespace PL_WEB_API.Tests
{
    [Collection("site")]
    public class RaporTests
    {
        private readonly Site site;
        public RaporTests(Site site) { this.site = site; }

        /// <summary>
        /// Requires Sonuc 1 and returns each row's CODE in response order, so the array assertions
        /// also fix the row order.
        /// </summary>
        private string[] Rapor(string token, string tur)
        {
            var sonuc = site.Post("Raporlar/CariBorcAlacakRaporlari", token, 1, "tur", tur).Item2;
            Assert.Equal(1, (int)sonuc["Sonuc"]);
            return sonuc["SonucJSON"].Select(c => (string)c["CODE"]).ToArray();
        }

        [Fact]
        public void BorcAlacakRaporuBakiyeYonuneGoreSuzer()
        {
            string token = site.UserToken();
            Assert.Equal(new[] { "120.01.001", "320.01.001" }, Rapor(token, "2"));
            Assert.Equal(new[] { "120.01.001" }, Rapor(token, "0"));
            Assert.Equal(new[] { "320.01.001" }, Rapor(token, "1"));
        }
    }
}
