/*
 * Saves a shipping address for account 10 through the API, then reads it back from that account's
 * address list and checks the stored fields and the account title that the list joins in.
 */
using System.Linq;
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
        public void SevkAdresiCariyeKaydedilirCarininListesindeOkunur()
        {
            string token = site.UserToken();
            // LOGICALREF 0 is sent for the new address. The response's SonucJSON carries the
            // LOGICALREF it was given, and the list lookup below matches on it with Single, so
            // exactly one row must have it.
            var kayit = site.Post("Musteri/SevkadresiEkleGuncelle", token, 1, "adresJson",
                JsonConvert.SerializeObject(new { LOGICALREF = 0, CLIENTREF = 10, NAME = "Merkez Depo", ADDR1 = "Atatürk Cd. 12", CITY = "İzmir" })).Item2;
            Assert.Equal(1, (int)kayit["Sonuc"]);

            // carinin adres listesi VW_001_SHIPINFO görünümünden okunur (carinin unvanıyla)
            var adres = site.Post("Musteri/SevkadresleriGetirCariID", token, 1, "cariID", "10").Item2["SonucJSON"]
                .Single(a => (int)a["LOGICALREF"] == (int)kayit["SonucJSON"]["LOGICALREF"]);
            Assert.Equal(10, (int)adres["CLIENTREF"]);
            Assert.Equal("Merkez Depo", (string)adres["NAME"]);
            Assert.Equal("Yılmaz Gıda Ltd.", (string)adres["CARI_UNVAN"]);
            Assert.Equal("İzmir", (string)adres["CITY"]);
        }
    }
}
