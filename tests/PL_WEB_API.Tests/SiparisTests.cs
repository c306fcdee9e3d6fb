/*
 * Exercises document saving through the API on the shared site: an order and a dispatch note
 * written with SiparisKaydet, a demand slip and its lines, and cleanup of orders with no lines. A
 * repeated save of the same order returns the existing record instead of writing it again.
 */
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

        /// <summary>
        /// The fiche number is built from pkId: 501 gives "WEB-000501". Tests pass different IDs so
        /// they do not collide on the shared site.
        /// </summary>
        private static string Siparis(int pkId = 501)
        {
            return JsonConvert.SerializeObject(new[]
            {
                new
                {
                    ORDER_FICHE = new
                    {
                        PK_ID = pkId, M_TYPE = 1, TRCODE = 1, FICHENO = "WEB-000" + pkId, DATE_ = "2026-06-10T10:15:00",
                        CLIENTREF = 10, SALESMANREF = 1, SOURCEINDEX = 0, STATUS = 4, SPECODE = "MOBIL"
                    },
                    ORDER_DETAILS = new[]
                    {
                        new
                        {
                            // Three units at 120.5 for stock 101 and account 10. The reads below
                            // look for this stock and amount.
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
            // SonucJSON lists the PK_IDs that were written, here only 501.
            Assert.Equal(new[] { 501 }, kayit["SonucJSON"].Select(i => (int)i).ToArray());

            var sonIslemler = site.Post("Musteri/MusteriBazliSonIslemler", token, 1,
                "cari_id", "10", "satir_sayisi", "10", "islem_turu", "1").Item2;
            // SonucJSON here is a JSON string, not an array, so it is parsed a second time. Single
            // requires exactly one line for account 10.
            var satir = JArray.Parse((string)sonIslemler["SonucJSON"]).Single();
            Assert.Equal(101, (int)satir["STOK_ID"]);
            Assert.Equal(3.0, (double)satir["MIKTAR"]);

            // aynı fiş ikinci kez yazılmaz, var olan kayıt olarak döner
            var tekrar = site.Post("Belge/SiparisKaydet", token, 1, "eklenecek_siparisler", Siparis()).Item2;
            // Sending the same order again gives Sonuc 2, and SonucMesaji holds the existing PK_ID
            // as text.
            Assert.Equal(2, (int)tekrar["Sonuc"]);
            Assert.Equal("501", (string)tekrar["SonucMesaji"]);

            // satış irsaliyesi (M_TYPE 5), satırı PRCURR'sız: satırları VW_001_01_STLINE'dan okunur
            string irsaliye = JsonConvert.SerializeObject(new[]
            {
                new
                {
                    ORDER_FICHE = new { PK_ID = 601, M_TYPE = 5, TRCODE = 8, FICHENO = "IRS-000601", DATE_ = "2026-06-12T10:00:00", CLIENTREF = 10, SALESMANREF = 1, SOURCEINDEX = 0 },
                    ORDER_DETAILS = new[] { new { PK_ID = 1, STOCKREF = 101, LINETYPE = 0, AMOUNT = 2.0, PRICE = 50.0, VAT = 20.0, VATINC = 0, UOMREF = 1, USREF = 1, TRCODE = 8, DATE_ = "2026-06-12T10:00:00" } }
                }
            });
            // The dispatch note's PK_ID 601 comes back alone in SonucJSON.
            Assert.Equal(601, (int)site.Post("Belge/SiparisKaydet", token, 1, "eklenecek_siparisler", irsaliye).Item2["SonucJSON"].Single());
            // Finds the unbilled dispatch note by fiche number. Its LOGICALREF then keys the stock
            // line lookup.
            var fis = site.Post("Belge/FaturalanmamisIrsaliyeler", token, 1, "cari_id", "10").Item2["SonucJSON"].Single(f => (string)f["FICHENO"] == "IRS-000601");
            var hareket = site.Post("Belge/LogoStokFisHareketleri", token, 1, "stok_fis_id", (string)fis["LOGICALREF"]).Item2["SonucJSON"].Single();
            Assert.Equal(101, (int)hareket["STOCKREF"]);
            // The line was sent without PRCURR, and it is read back as 0.
            Assert.Equal(0, (int)hareket["PRCURR"]);
        }

        [Fact]
        public void TalepFisiSatirlariMalzemeVeMiktariylaListelenir()
        {
            string token = site.UserToken();
            // The slip and its lines go as two separate JSON fields. Sonuc 1 means both were
            // accepted.
            Assert.Equal(1, (int)site.Post("Belge/TalepFisiOlustur", token, 1,
                "talepFisi", JsonConvert.SerializeObject(new { FICHENO = "TLP-000001", DATE_ = "2026-06-11T09:00:00", SOURCEINDEX = 0, STATUS = 1 }),
                "talepFisHareketleri", JsonConvert.SerializeObject(new[] { new { ITEMREF = 101, AMOUNT = 5.0, UOMREF = 1, USREF = 1, MEETTYPE = 0, SOURCEINDEX = 0, STATUS = 1 } })).Item2["Sonuc"]);

            // talep satırları VW_001_01_DEMANDLINE'dan fişin numarası ve tarihiyle okunur
            var satir = site.Post("Belge/TalepListele", token, 1, "tarih1", "2026-06-11", "tarih2", "2026-06-11", "aranan", "TLP-000001",
                "talepEdenAmbar", "-1", "karsilayanAmbar", "-1", "karsilamaTuru", "-1").Item2["SonucJSON"].Single();
            Assert.Equal(101, (int)satir["ITEMREF"]);
            Assert.Equal(5.0, (double)satir["AMOUNT"]);
            // DEMANDFICHEREF of the listed line leads back to the slip, which must have exactly
            // one line.
            Assert.Single(site.Post("Belge/FisbazliTalepHareketleri", token, 1, "fisID", (string)satir["DEMANDFICHEREF"]).Item2["SonucJSON"]);
        }

        [Fact]
        public void DetayiOlmayanSiparisSilinirSatirliSiparisKalir()
        {
            string token = site.UserToken();
            // Uses PK_ID 502, so it does not hit the duplicate answer that 501 gets from the other
            // test.
            Assert.Equal(1, (int)site.Post("Belge/SiparisKaydet", token, 1, "eklenecek_siparisler", Siparis(502)).Item2["Sonuc"]);

            // seed'deki WEB-000900 satırları yazılamamış bir sipariş: VW_001_01_HAREKETI_OLMAYAN_SIPARISLER'de satır sayısı 0
            var silinen = site.Get("Belge/DetayiOlmayanSiparisleriDuzelt", token, 1)["SonucJSON"].Select(f => (string)f).ToArray();
            // The response lists fiche numbers of the deleted orders. The seeded WEB-000900 must
            // be among them, and the new order with a line must not.
            Assert.Contains("WEB-000900", silinen);
            Assert.DoesNotContain("WEB-000502", silinen);

            // The date range covers both orders, and -1 values are sent for the salesman, status
            // and account filters. A take of 50 returns up to fifty rows.
            var liste = site.Post("Belge/LogoSiparisListesi", token, 1, "tarih1", "2026-06-01", "tarih2", "2026-06-30", "aranan", "",
                "slsman_ref", "-1", "status", "-1", "specode", "", "cari_id", "-1", "skip", "0", "take", "50").Item2["SonucJSON"]
                .Select(f => (string)f["FICHENO"]).ToArray();
            Assert.Contains("WEB-000502", liste);
            // After the cleanup, only the order with a line remains in the order list.
            Assert.DoesNotContain("WEB-000900", liste);
        }
    }
}
