/*
 * Creates one current and one expired campaign, each with one detail line. It then checks that
 * both the customer's campaign list and the applicable detail lines include the current campaign
 * and not the expired one.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Xunit;

namespace PL_WEB_API.Tests
{
    [Collection("site")]
    public class KampanyaTests
    {
        private readonly Site site;
        public KampanyaTests(Site site) { this.site = site; }

        [Fact]
        public void GecerliKampanyaVeSatiriCarininListesindeVeUygulanacaklardaSuresiGecmisOlanYok()
        {
            string token = site.UserToken();
            // Each campaign is found again later by its end date, so the two end dates must
            // differ.
            DateTime bitis = DateTime.Today.AddDays(3), eskiBitis = new DateTime(2025, 2, 1);
            // GUNCEL runs from yesterday to three days from now, so it is valid whatever day the
            // test runs; ESKI ended in the past.
            foreach (var kampanya in new[] { new { CODE = "GUNCEL", BEGDATE = DateTime.Today.AddDays(-1), ENDDATE = bitis },
                                             new { CODE = "ESKI", BEGDATE = new DateTime(2025, 1, 1), ENDDATE = eskiBitis } })
            {
                Assert.Equal(1, (int)site.Post("Kampanya/KampanyaEkleGuncelle", token, 1, "kampanya_json", JsonConvert.SerializeObject(new
                {
                    LOGICALREF = -1, kampanya.CODE, ACTIVE = 0, kampanya.BEGDATE, kampanya.ENDDATE, PRIORITY = 1
                })).Item2["Sonuc"]);
                // kampanya kaydını geçerlilik tarihleriyle tutar; satırı (koşulsuz) kampanyaya bağlanır
                int kampanyaId = (int)site.Get("Kampanya/KampanyaListesi", token, 1)["SonucJSON"].Single(k => (DateTime)k["ENDDATE"] == kampanya.ENDDATE)["LOGICALREF"];
                Assert.Equal(1, (int)site.Post("Kampanya/KampanyaDetayEkleGuncelle", token, 1, "kampanya_detay_json", JsonConvert.SerializeObject(new
                {
                    LOGICALREF = -1, CAMPCARDREF = kampanyaId, LINENR = 1
                })).Item2["Sonuc"]);
            }

            // No customer restriction is set on either campaign, so this list is expected to
            // differ only by the validity dates.
            var cariKampanyalari = site.Post("M120Kampanya/KampanyaListesi", token, 1, "cariID", "10").Item2["SonucJSON"];
            Assert.Single(cariKampanyalari, k => (DateTime)k["ENDDATE"] == bitis);
            Assert.DoesNotContain(cariKampanyalari, k => (DateTime)k["ENDDATE"] == eskiBitis);

            var satirlar = site.Post("Kampanya/UygulanacakKampanyaDetaylari", token, 1, "cari_kodu", "120.01.001", "malzeme_kodu_array", "M-001").Item2["SonucJSON"];
            // The current campaign's detail line comes back with the LINENR it was saved with.
            Assert.Equal(1, (int)satirlar.Single(s => (DateTime)s["ENDDATE"] == bitis)["LINENR"]);
            Assert.DoesNotContain(satirlar, s => (DateTime)s["ENDDATE"] == eskiBitis);
        }
    }
}
