using System.Net;
using Xunit;

namespace PL_WEB_API.Tests
{
    [Collection("site")]
    public class OturumTests
    {
        private readonly Site site;
        public OturumTests(Site site) { this.site = site; }

        [Fact]
        public void TokenIleYetkiliIstekGecer()
        {
            var token = site.Token("ahmet", "1234");
            Assert.Equal(HttpStatusCode.OK, token.Item1);
            Assert.Equal("bearer", (string)token.Item2["token_type"]);

            var sonuc = site.Post("M120Genel/M120AyarGetir", (string)token.Item2["access_token"], 1, "settingName", "Yok");
            Assert.Equal(HttpStatusCode.OK, sonuc.Item1);
            Assert.Equal(2, (int)sonuc.Item2["Sonuc"]);
        }

        [Fact]
        public void TokensizIstekReddedilir()
        {
            Assert.Equal(HttpStatusCode.Unauthorized, site.Post("M120Genel/M120AyarGetir", null, 1, "settingName", "Default").Item1);
        }
    }
}
