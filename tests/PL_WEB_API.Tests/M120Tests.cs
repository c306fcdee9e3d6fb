/*
 * Tests the M120 settings and login endpoints. A named setting is saved and read back, and
 * customer login uses the field names stored in that setting to match user name and password.
 * Wrong passwords, a wrong old password on change, and a duplicate new setting are all refused.
 * Each login test first saves its setting, because login reads the setting by name.
 */
using System;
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

        /// <summary>
        /// Builds the setting JSON whose kullanici object names which customer fields act as user
        /// name and password. For example, Ayar("EMAILADDR", "TAXNR") gives
        /// {"kullanici":{"kullaniciAdiAlani":"EMAILADDR","sifreAlani":"TAXNR"}}.
        /// </summary>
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
            // AYAR_JSON comes back as a string, so it is parsed again to reach the nested field.
            Assert.Equal("EMAILADDR", (string)JObject.Parse((string)okunan["SonucJSON"]["AYAR_JSON"])["kullanici"]["kullaniciAdiAlani"]);

            // aynı adla ikinci "yeni ayar" kaydedilmez
            Assert.Equal(JTokenType.Null, site.Post("M120Genel/M120AyarKaydet", token, 1,
                "addNewSetting", "true", "ayarJson", "{}", "settingName", "Magaza").Item2["SonucJSON"].Type);
        }

        [Fact]
        public void MusteriGirisiAyardakiAlanlarlaYapilir()
        {
            string token = site.UserToken();
            // Another test may already have saved "Bayi", and that is why the result of this save
            // is not checked.
            site.Post("M120Genel/M120AyarKaydet", token, 1,
                "addNewSetting", "true", "ayarJson", Ayar("EMAILADDR", "TAXNR"), "settingName", "Bayi");

            // With EMAILADDR and TAXNR as the fields, login matches the customer's email and tax
            // number, and the customer with LOGICALREF 10 is expected.
            var giris = site.Post("M120Kullanici/Giris", token, 1,
                "kullaniciAdi", "satis@yilmazgida.com.tr", "sifre", "4560123987", "settingName", "Bayi").Item2;
            Assert.Equal(1, (int)giris["Sonuc"]);
            Assert.Equal(10, (int)giris["SonucJSON"]["LOGICALREF"]);

            var yanlis = site.Post("M120Kullanici/Giris", token, 1,
                "kullaniciAdi", "satis@yilmazgida.com.tr", "sifre", "0000000000", "settingName", "Bayi").Item2;
            // A wrong password yields a null SonucJSON rather than an error status.
            Assert.Equal(JTokenType.Null, yanlis["SonucJSON"].Type);
        }

        [Fact]
        public void SifresiYanlisGirisVeSifreDegisikligiReddedilir()
        {
            string token = site.UserToken();
            site.Post("M120Genel/M120AyarKaydet", token, 1,
                "addNewSetting", "true", "ayarJson", Ayar("EMAILADDR", "TAXNR"), "settingName", "Bayi");
            // Phone login sends an empty user name, so the phone number together with the password
            // selects the customer.
            Func<string, string, JToken> telefonla = (telefonNo, sifre) => site.Post("M120Kullanici/Giris", token, 1,
                "kullaniciAdi", "", "sifre", sifre, "telefonNo", telefonNo, "settingName", "Bayi").Item2["SonucJSON"];

            // telefonla giriş: kayıttaki numara 0'la başlar, şifre yine sorulur
            Assert.Equal(10, (int)telefonla("5320001122", "4560123987")["LOGICALREF"]);
            // The right phone number with a wrong password still returns null.
            Assert.Equal(JTokenType.Null, telefonla("5320001122", "0000000000").Type);

            // personel girişi şifreyi de karşılaştırır
            Assert.Equal(JTokenType.Null, site.Post("M120Kullanici/M320Giris", token, 1, "kullaniciAdi", "ahmet", "sifre", "9999").Item2["SonucJSON"].Type);
            // The same staff user with the matching password gets staff record ID 1.
            Assert.Equal(1, (int)site.Post("M120Kullanici/M320Giris", token, 1, "kullaniciAdi", "ahmet", "sifre", "1234").Item2["SonucJSON"]["ID"]);

            // eski şifresi yanlış olan şifre değişikliği yazılmaz, eski şifre geçerli kalır
            Assert.Equal(-1, (int)site.Post("M120Kullanici/SifreDegistir", token, 1, "kullaniciAdi", "satis@yilmazgida.com.tr",
                "eskiSifre", "0000000000", "yeniSifre", "1111111111", "settingName", "Bayi").Item2["Sonuc"]);
            // After the refused change, the old password still logs in.
            Assert.Equal(10, (int)telefonla("5320001122", "4560123987")["LOGICALREF"]);
        }
    }
}
