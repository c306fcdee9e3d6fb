/*
 * Adds a card through TupKimlikKartiEkleGuncelle and reads it back by the returned ID. A second
 * card with the same SERI_NO must be refused.
 */
using Newtonsoft.Json;
using Xunit;

namespace PL_WEB_API.Tests
{
    [Collection("site")]
    public class TupKimlikKartiTests
    {
        private readonly Site site;
        public TupKimlikKartiTests(Site site) { this.site = site; }

        /// <summary>
        /// Builds the tkk JSON with ID -1 and fixed fields, so calls with the same seriNo give
        /// identical cards, e.g. SERI_NO_URETICI "U-TKK-0001".
        /// </summary>
        private static string Kart(string seriNo)
        {
            return JsonConvert.SerializeObject(new
            {
                ID = -1, SERI_NO = seriNo, SERI_NO_URETICI = "U-" + seriNo, EK_BARKOD = "", URETIM_TARIHI = "2024-03-15T00:00:00",
                URETICI_FIRMA_ID = 1, TUP_STOK_ID = 101, TUP_SAHIBI_ID = 10, HAREKET_DURUM_ID = 1, SON_DURUM_DEPO_ID = 0
            });
        }

        [Fact]
        public void KartEklenirNumarasiylaBulunurAyniSeriNoReddedilir()
        {
            var ekle = site.Post("TupKimlikKarti/TupKimlikKartiEkleGuncelle", null, 1, "tkk", Kart("TKK-0001")).Item2;
            Assert.Equal(1, (int)ekle["Sonuc"]);
            int id = (int)ekle["SonucJSON"]["ID"];

            var bulunan = site.Post("TupKimlikKarti/TupKimlikKartiGetirID", null, 1, "tkk_id", id.ToString()).Item2;
            Assert.Equal("TKK-0001", (string)bulunan["SonucJSON"]["SERI_NO"]);

            // Any Sonuc other than 1 counts as the refusal of the duplicate SERI_NO.
            Assert.NotEqual(1, (int)site.Post("TupKimlikKarti/TupKimlikKartiEkleGuncelle", null, 1, "tkk", Kart("TKK-0001")).Item2["Sonuc"]);
        }
    }
}
