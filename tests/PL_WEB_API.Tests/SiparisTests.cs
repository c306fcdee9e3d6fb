using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace PL_WEB_API.Tests
{
    [Collection("site")]
    public class SiparisTests
    {
        private readonly Site site;
        public SiparisTests(Site site) { this.site = site; }

        private static string Siparis()
        {
            return JsonConvert.SerializeObject(new[]
            {
                new
                {
                    ORDER_FICHE = new
                    {
                        PK_ID = 501, M_TYPE = 1, TRCODE = 1, FICHENO = "WEB-000501", DATE_ = "2026-06-10T10:15:00",
                        CLIENTREF = 10, SALESMANREF = 1, SOURCEINDEX = 0, STATUS = 4, SPECODE = "MOBIL"
                    },
                    ORDER_DETAILS = new[]
                    {
                        new
                        {
                            PK_ID = 1, STOCKREF = 101, LINETYPE = 0, AMOUNT = 3.0, PRICE = 120.5, VAT = 20.0, VATINC = 0,
                            UOMREF = 1, USREF = 1, UINFO1 = 1.0, UINFO2 = 1.0, DISCOUNT1 = 0.0, TRCODE = 1, CLIENTREF = 10
                        }
                    }
                }
            });
        }

        [Fact]
        public void SiparisLogoyaYazilirCarininSonSiparisindeListelenir()
        {
            string token = site.UserToken();
            var kayit = site.Post("Belge/SiparisKaydet", token, 1, "eklenecek_siparisler", Siparis()).Item2;
            Assert.Equal(1, (int)kayit["Sonuc"]);
            Assert.Equal(new[] { 501 }, kayit["SonucJSON"].Select(i => (int)i).ToArray());

            var sonIslemler = site.Post("Musteri/MusteriBazliSonIslemler", token, 1,
                "cari_id", "10", "satir_sayisi", "10", "islem_turu", "1").Item2;
            var satir = JArray.Parse((string)sonIslemler["SonucJSON"]).Single();
            Assert.Equal(101, (int)satir["STOK_ID"]);
            Assert.Equal(3.0, (double)satir["MIKTAR"]);

            // aynı fiş ikinci kez yazılmaz, var olan kayıt olarak döner
            var tekrar = site.Post("Belge/SiparisKaydet", token, 1, "eklenecek_siparisler", Siparis()).Item2;
            Assert.Equal(2, (int)tekrar["Sonuc"]);
            Assert.Equal("501", (string)tekrar["SonucMesaji"]);
        }
    }
}
