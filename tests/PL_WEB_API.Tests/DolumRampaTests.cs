/*
 * Tests filling ramps against the shared "site" fixture. Each test gets a user token and saves a
 * new ramp through DolumRampaEkleGuncelle, then either finds that ramp in the ramp list or runs a
 * filling operation on it that the seed data makes fail.
 */
using System.Linq;
using Newtonsoft.Json;
using Xunit;

namespace PL_WEB_API.Tests
{
    [Collection("site")]
    public class DolumRampaTests
    {
        private readonly Site site;
        public DolumRampaTests(Site site) { this.site = site; }

        [Fact]
        public void RampaKaydedilirListedeAmbarAdiylaGorunur()
        {
            string token = site.UserToken();
            // ID -1 saves a new ramp; the ID returned in SonucJSON is what the list lookup below
            // matches on.
            var kayit = site.Post("VelvetraDolum/DolumRampaEkleGuncelle", token, 1, "dolum_rampa_json", JsonConvert.SerializeObject(new
            {
                ID = -1, RAMPA_ADI = "Oksijen Rampası", RAMPA_TUP_ADETI = 12, DEPO_NR = 0, FIRMA_NR = 1, SERI_NO = "OKS", SERI_NO_ARTAN = 0, TGK_KONTROLU = 1
            })).Item2;
            Assert.Equal(1, (int)kayit["Sonuc"]);

            // liste ZEN_VW_DOLUM_RAMPA'dan okunur: ambarın adı firmanın 0 numaralı ambarından (seed: Merkez)
            var rampa = site.Post("VelvetraDolum/DolumRampaListele", token, 1, "aranan", "", "depo_id", "-1").Item2["SonucJSON"]
                .Single(r => (int)r["ID"] == (int)kayit["SonucJSON"]["ID"]);
            // Single fails the test if the new ID is missing from the list or appears more than
            // once.
            Assert.Equal("Oksijen Rampası", (string)rampa["RAMPA_ADI"]);
            Assert.Equal("Merkez", (string)rampa["DEPO_ADI"]);
        }

        [Fact]
        public void DolumdaUretimFisiYazilamazsaHataDoner()
        {
            string token = site.UserToken();
            // The filling call below passes this ramp's ID and its SERI_NO "AZT".
            var rampa = site.Post("VelvetraDolum/DolumRampaEkleGuncelle", token, 1, "dolum_rampa_json", JsonConvert.SerializeObject(new
            {
                ID = -1, RAMPA_ADI = "Azot Rampası", RAMPA_TUP_ADETI = 12, DEPO_NR = 0, FIRMA_NR = 1, SERI_NO = "AZT", SERI_NO_ARTAN = 0, TGK_KONTROLU = 1
            })).Item2["SonucJSON"];

            // seed: 902'nin reçetesinin (VW_001_BOMASTER 900) sarf satırında miktar yok, üretim fişi yazılamaz
            var dolum = site.Post("VelvetraDolum/DolumOperasyonu", token, 1, "seri_no", "AZT", "parti_no", "", "depo_nr", "0", "tkk_list", "",
                "rampa_id", ((int)rampa["ID"]).ToString(), "rampada_doldurulacak_tup_sayisi", "15", "dolum_baslangic", "2026-06-01T10:00:00",
                "dolum_bitis", "2026-06-01T10:30:00", "uretilecek_gazlar", "[{\"STOCKREF\":902,\"AMOUNT\":1}]").Item2;
            // 99 is the error result expected here, unlike the success value 1 that the other test
            // expects from a save.
            Assert.Equal(99, (int)dolum["Sonuc"]);
        }
    }
}
