using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace PL_WEB_API.Tests
{
    [Collection("site")]
    public class M120Tests
    {
        private readonly Site site;
        public M120Tests(Site site) { this.site = site; }

        private static string Ayar(string kullaniciAdiAlani, string sifreAlani)
        {
            return JsonConvert.SerializeObject(new { kullanici = new { kullaniciAdiAlani, sifreAlani } });
        }

        [Fact]
        public void AyarKaydedilipGeriOkunur()
        {
            string token = site.UserToken();
            var kayit = site.Post("M120Genel/M120AyarKaydet", token, 1,
                "addNewSetting", "true", "ayarJson", Ayar("EMAILADDR", "TAXNR"), "settingName", "Magaza");
            Assert.Equal(1, (int)kayit.Item2["Sonuc"]);

            var okunan = site.Post("M120Genel/M120AyarGetir", token, 1, "settingName", "Magaza").Item2;
            Assert.Equal(1, (int)okunan["Sonuc"]);
            Assert.Equal("EMAILADDR", (string)JObject.Parse((string)okunan["SonucJSON"]["AYAR_JSON"])["kullanici"]["kullaniciAdiAlani"]);

            // aynı adla ikinci "yeni ayar" kaydedilmez
            Assert.Equal(JTokenType.Null, site.Post("M120Genel/M120AyarKaydet", token, 1,
                "addNewSetting", "true", "ayarJson", "{}", "settingName", "Magaza").Item2["SonucJSON"].Type);
        }

        [Fact]
        public void MusteriGirisiAyardakiAlanlarlaYapilir()
        {
            string token = site.UserToken();
            site.Post("M120Genel/M120AyarKaydet", token, 1,
                "addNewSetting", "true", "ayarJson", Ayar("EMAILADDR", "TAXNR"), "settingName", "Bayi");

            var giris = site.Post("M120Kullanici/Giris", token, 1,
                "kullaniciAdi", "satis@yilmazgida.com.tr", "sifre", "4560123987", "settingName", "Bayi").Item2;
            Assert.Equal(1, (int)giris["Sonuc"]);
            Assert.Equal(10, (int)giris["SonucJSON"]["LOGICALREF"]);

            var yanlis = site.Post("M120Kullanici/Giris", token, 1,
                "kullaniciAdi", "satis@yilmazgida.com.tr", "sifre", "0000000000", "settingName", "Bayi").Item2;
            Assert.Equal(JTokenType.Null, yanlis["SonucJSON"].Type);
        }
    }
}
