/*
 * Saves a route and adds two stops linked to it by its new ID. It then checks that route's stop
 * list and a text search over the route list.
 */
using System.Linq;
using Newtonsoft.Json;
using Xunit;

namespace PL_WEB_API.Tests
{
    [Collection("site")]
    public class RotaTests
    {
        private readonly Site site;
        public RotaTests(Site site) { this.site = site; }

        [Fact]
        public void RotaIkiDuragiylaKaydedilirDuraklarListelenir()
        {
            string token = site.UserToken();
            var rota = site.Post("Tanimlamalar/RotaEkleGuncelle", token, 1, "rotaJSON",
                JsonConvert.SerializeObject(new { ID = 0, KODU = "R1", ACIKLAMA = "Merkez Hattı", ARAC_ID = 3 })).Item2;
            Assert.Equal(1, (int)rota["Sonuc"]);
            int rotaID = (int)rota["SonucJSON"]["ID"];
            // ID 0 was sent, so a positive ID shows the server assigned one. The stops below use
            // it as ROTA_ID.
            Assert.True(rotaID > 0);

            foreach (string kod in new[] { "D-01", "D-02" })
                Assert.Equal(1, (int)site.Post("Tanimlamalar/RotaDetayEkleGuncelle", token, 1, "rotaDetayJSON",
                    JsonConvert.SerializeObject(new { ID = 0, ROTA_ID = rotaID, DAGITIM_KODU = kod })).Item2["Sonuc"]);

            var duraklar = site.Post("Tanimlamalar/RotaDetayListesi", token, 1, "aranan", "", "rotaID", rotaID.ToString()).Item2["SonucJSON"];
            // Stop codes are sorted before comparing, so the order the list returns them in does
            // not matter.
            Assert.Equal(new[] { "D-01", "D-02" }, duraklar.Select(d => (string)d["DAGITIM_KODU"]).OrderBy(k => k));
            // Searches for lowercase "merkez" and expects exactly one route, described "Merkez
            // Hattı", so the match has to ignore case.
            Assert.Equal("Merkez Hattı", (string)site.Post("Tanimlamalar/RotaListesi", token, 1, "aranan", "merkez").Item2["SonucJSON"].Single()["ACIKLAMA"]);
        }
    }
}
