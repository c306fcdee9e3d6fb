/*
 * Covers login and access. A password token opens a protected action, a demo signup yields a user
 * that can log in, the unauthenticated staff list returns no passwords, and a request without a
 * token gets 401.
 */
using System.Linq;
using System.Net;
using Xunit;

namespace PL_WEB_API.Tests
{
    /// <summary>
    /// Joins the "site" collection, so every test here shares one running Site and its data with
    /// the other members of that collection.
    /// </summary>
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

            // A 200 status shows the bearer token was accepted. For this setting name the action
            // answers Sonuc 2.
            var sonuc = site.Post("M120Genel/M120AyarGetir", (string)token.Item2["access_token"], 1, "settingName", "Yok");
            Assert.Equal(HttpStatusCode.OK, sonuc.Item1);
            Assert.Equal(2, (int)sonuc.Item2["Sonuc"]);
        }

        [Fact]
        public void DemoAyarlaYeniKullaniciyiDonerKullaniciGirisYapar()
        {
            // No token is passed, so no Authorization header is sent. The remaining arguments are
            // field names and values in turn.
            var demo = site.Post("NoAuth/DemoAyarla", null, 1, "alici_eposta", "demo@ornek.com.tr", "iletisim_tel", "5551112233",
                "yetkili", "Ayşe Demir", "firma_unvan", "Deneme Market").Item2;
            Assert.Equal(1, (int)demo["Sonuc"]);
            // kullanıcı MMX_CLIENT ve LG_SLSMAN'a yazılır, VW_001_MMX_CLIENT'tan okunup döner
            string kullaniciAdi = (string)demo["SonucJSON"]["SLSMAN_USERNAME"];
            Assert.StartsWith("D", kullaniciAdi);
            Assert.StartsWith("DEMO_", (string)demo["SonucJSON"]["CLIENT_NAME"]);

            var token = site.Token(kullaniciAdi, (string)demo["SonucJSON"]["SLSMAN_PASSWORD"]);
            Assert.Equal(HttpStatusCode.OK, token.Item1);
            // Uses the new user's token and passes the demo client's returned ID as client_id, so
            // the staff list is that client's.
            var personeller = site.Get("Kullanici/PersonelListesi", (string)token.Item2["access_token"], (int)demo["SonucJSON"]["ID"])["SonucJSON"];
            Assert.Contains(kullaniciAdi, personeller.Select(p => (string)p["SLSMAN_USERNAME"]));
        }

        [Fact]
        public void PersonellerSifresizListelenir()
        {
            var ahmet = site.Get("NoAuth/Personeller", null, 1)["SonucJSON"].Single(p => (string)p["SLSMAN_USERNAME"] == "ahmet");
            Assert.Equal("", (string)ahmet["SLSMAN_PASSWORD"]);
        }

        [Fact]
        public void TokensizIstekReddedilir()
        {
            // With a null token, Post sends no Authorization header, and the protected action must
            // answer 401.
            Assert.Equal(HttpStatusCode.Unauthorized, site.Post("M120Genel/M120AyarGetir", null, 1, "settingName", "Default").Item1);
        }
    }
}
