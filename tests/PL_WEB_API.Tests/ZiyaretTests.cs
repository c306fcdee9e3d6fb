/*
 * Tests CRM visits through the shared "site" fixture. One test saves a visit, adds a detail linked
 * to its new ID and lists the details by that ID; the other adds two visit movements and checks
 * that a text search returns only the matching one.
 */
using System.Linq;
using Newtonsoft.Json;
using Xunit;

namespace PL_WEB_API.Tests
{
    [Collection("site")]
    public class ZiyaretTests
    {
        private readonly Site site;
        public ZiyaretTests(Site site) { this.site = site; }

        [Fact]
        public void ZiyaretVeDetayiKaydedilirDetayListelenir()
        {
            string token = site.UserToken();
            var ziyaret = site.Post("Crm/ZiyaretEkleGuncelle", token, 1, "ziyaret",
                JsonConvert.SerializeObject(new { ID = -1, CLCARD_ID = 10, STATUS = 1, OP_DATE = "2026-06-01T10:00:00" })).Item2;
            Assert.Equal(1, (int)ziyaret["Sonuc"]);
            // The new visit's ID links the detail through CLCARD_VISITOR_ID and filters the list
            // by visitor_id, so Single expects exactly that one detail.
            int ziyaretID = (int)ziyaret["SonucJSON"]["ID"];
            Assert.True(ziyaretID > 0);

            var detay = site.Post("Crm/ZiyaretDetayEkleGuncelle", token, 1, "ziyaretDetay",
                JsonConvert.SerializeObject(new { ID = -1, CLCARD_VISITOR_ID = ziyaretID, STATUS = 2 })).Item2;
            Assert.Equal(1, (int)detay["Sonuc"]);

            var liste = site.Post("Crm/ZiyaretDetayListesi", token, 1, "visitor_id", ziyaretID.ToString()).Item2["SonucJSON"];
            Assert.Equal(2, (int)liste.Single()["STATUS"]);
        }

        [Fact]
        public void ZiyaretHareketleriArananMetneGoreListelenir()
        {
            string token = site.UserToken();
            foreach (string baslik in new[] { "Fiyat teklifi", "Tahsilat" })
                Assert.Equal(1, (int)site.Post("Musteri/ZiyaretDetayEkle", token, 1, "ziyaretDetay",
                    JsonConvert.SerializeObject(new { ID = -1, BASLIK = baslik, ICERIK = "", TARIH = "2026-05-10T10:00:00", MMX_CLIENT_ID = 1, DURUM_ID = 1 })).Item2["Sonuc"]);

            // The date range covers both movements and -1 is passed for the other filters, so the
            // search text "fiyat" alone is expected to leave only "Fiyat teklifi".
            var liste = site.Post("Musteri/ZiyaretHareketGetir", token, 1, "tarih1", "2026-05-01", "tarih2", "2026-05-31", "aranan", "fiyat",
                "cariID", "-1", "kullaniciID", "-1", "sonDurum", "-1").Item2["SonucJSON"];
            Assert.Equal("Fiyat teklifi", (string)liste.Single()["BASLIK"]);
        }
    }
}
