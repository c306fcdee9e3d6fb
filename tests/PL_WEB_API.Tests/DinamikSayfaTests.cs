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
        public void SayfaKoduylaKaydedilirKoduylaOkunur()
        {
            string token = site.UserToken();
            var kayit = site.Post("DinamikSayfa/DinamikSayfaEkleGuncelle", token, 1,
                "dyn_page_json", JsonConvert.SerializeObject(new { ID = -1, PAGE_CODE = "SATIS_OZET" }), "dyn_page_clients_json", "[]").Item2;
            Assert.Equal(1, (int)kayit["Sonuc"]);

            // seed'de sayfa yok: ilk kaydın kimliği 1
            var sayfa = site.Post("DinamikSayfa/DinamikSayfaGetirSayfaID", token, 1, "sayfa_id", "1").Item2;
            Assert.Equal("SATIS_OZET", (string)sayfa["SonucJSON"]["DYN_PAGE"]["PAGE_CODE"]);
        }
    }
}
