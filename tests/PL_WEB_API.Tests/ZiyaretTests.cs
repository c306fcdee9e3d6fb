/*
 * Saves a visit with a user token, then a detail pointing at it through CLCARD_VISITOR_ID. The
 * detail list for that visit must hold exactly that one row.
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
            int ziyaretID = (int)ziyaret["SonucJSON"]["ID"];
            // A positive ID shows a row was created; it both links the detail and filters the
            // list.
            Assert.True(ziyaretID > 0);

            var detay = site.Post("Crm/ZiyaretDetayEkleGuncelle", token, 1, "ziyaretDetay",
                JsonConvert.SerializeObject(new { ID = -1, CLCARD_VISITOR_ID = ziyaretID, STATUS = 2 })).Item2;
            Assert.Equal(1, (int)detay["Sonuc"]);

            var liste = site.Post("Crm/ZiyaretDetayListesi", token, 1, "visitor_id", ziyaretID.ToString()).Item2["SonucJSON"];
            // Single fails if the list has zero rows or several.
            Assert.Equal(2, (int)liste.Single()["STATUS"]);
        }
    }
}
