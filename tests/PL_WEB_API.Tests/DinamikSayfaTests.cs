/*
 * Saves a dynamic page through the web API and reads it back by the ID shown in the page list.
 * Classes in the "site" collection share one Site fixture and run one after another.
 */
using System.Linq;
using Newtonsoft.Json;
using Xunit;

namespace PL_WEB_API.Tests
{
    [Collection("site")]
    public class DinamikSayfaTests
    {
        private readonly Site site;
        public DinamikSayfaTests(Site site) { this.site = site; }

        [Fact]
        public void SayfaKaydedilirSayfaListesindeKoduylaOkunur()
        {
            string token = site.UserToken();
            // ID -1 asks for a new record. The page's client list travels as a separate JSON form
            // field.
            var kayit = site.Post("DinamikSayfa/DinamikSayfaEkleGuncelle", token, 1,
                "dyn_page_json", JsonConvert.SerializeObject(new { ID = -1, PAGE_CODE = "SATIS_OZET" }), "dyn_page_clients_json", "[{\"CLIENT_ID\":1}]").Item2;
            Assert.Equal(1, (int)kayit["Sonuc"]);

            // sayfa listesi (VW_MMX_DYN_PAGE) kaydı koduyla gösterir; sayfanın kullanıcıları VW_MMX_DYN_PAGE_CLIENT'tan okunur
            var sayfa = site.Get("DinamikSayfa/DinamikSayfalar", token, 1)["SonucJSON"].Single(p => (string)p["PAGE_CODE"] == "SATIS_OZET");
            // The ID used here is taken from the list entry found by page code, not from the save
            // response.
            var okunan = site.Post("DinamikSayfa/DinamikSayfaGetirSayfaID", token, 1, "sayfa_id", (string)sayfa["ID"]).Item2["SonucJSON"];
            Assert.Equal("SATIS_OZET", (string)okunan["DYN_PAGE"]["PAGE_CODE"]);
            Assert.Equal(1, (int)okunan["DYN_PAGE_CLIENTS"].Single()["CLIENT_ID"]);
        }
    }
}
