using Newtonsoft.Json;
using Xunit;

namespace PL_WEB_API.Tests
{
    [Collection("site")]
    public class MusteriTests
    {
        private readonly Site site;
        public MusteriTests(Site site) { this.site = site; }

        [Fact]
        public void SevkAdresiCariyeKaydedilirAdVeSehriyleOkunur()
        {
            string token = site.UserToken();
            var kayit = site.Post("Musteri/SevkadresiEkleGuncelle", token, 1, "adresJson",
                JsonConvert.SerializeObject(new { LOGICALREF = 0, CLIENTREF = 10, NAME = "Merkez Depo", ADDR1 = "Atatürk Cd. 12", CITY = "İzmir" })).Item2;
            Assert.Equal(1, (int)kayit["Sonuc"]);

            var adres = site.Post("Musteri/SevkadresiGetirAdresID", token, 1,
                "adresID", ((int)kayit["SonucJSON"]["LOGICALREF"]).ToString()).Item2["SonucJSON"];
            Assert.Equal(10, (int)adres["CLIENTREF"]);
            Assert.Equal("Merkez Depo", (string)adres["NAME"]);
            Assert.Equal("İzmir", (string)adres["CITY"]);
        }
    }
}
