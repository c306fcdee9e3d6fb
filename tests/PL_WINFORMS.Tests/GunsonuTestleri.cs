/*
 * Seeds seven day-end rows for two salesmen, then asks port 3003 for one salesman's report and for
 * the whole day's. Each printed output is read back as text. Rows are grouped per salesman and
 * ISLEM_TIPI, so AHMET's four rows give three report lines and the day gives six.
 */
using DevExpress.XtraPrinting;
using MELVEREX;
using MELVEREX.Model;
using Xunit;

namespace PL_WINFORMS.Tests
{
    // Port 3003: the day-end report of one salesman (YGS|||0|||ID) and of the whole day (YGS|||1) from VW_RPR_GUNSONU.
    [Collection("Servis")]
    public class GunsonuTestleri
    {
        private readonly ServisFixture servis;

        public GunsonuTestleri(ServisFixture servis)
        {
            this.servis = servis;
        }

        [Fact]
        public void YGS_satis_elemaninin_ve_tum_gunun_gun_sonunu_toplayip_basar()
        {
            using (var db = new A_MODEL(BaseRepository.conStr))
            {
                db.VW_RPR_GUNSONU.Add(new VW_RPR_GUNSONU { LOGICALREF = 1, ISLEM_TIPI = "Perakende Satış Faturası", ISLEM_TUTARI = 150, SATIS_ELEMAN_ADI = "AHMET", SATIS_ELEMAN_ID = 5 });
                db.VW_RPR_GUNSONU.Add(new VW_RPR_GUNSONU { LOGICALREF = 2, ISLEM_TIPI = "Perakende Satış Faturası", ISLEM_TUTARI = 50, SATIS_ELEMAN_ADI = "AHMET", SATIS_ELEMAN_ID = 5 });
                db.VW_RPR_GUNSONU.Add(new VW_RPR_GUNSONU { LOGICALREF = 3, ISLEM_TIPI = "Nakit Tahsilat", ISLEM_TUTARI = 120, SATIS_ELEMAN_ADI = "AHMET", SATIS_ELEMAN_ID = 5 });
                db.VW_RPR_GUNSONU.Add(new VW_RPR_GUNSONU { LOGICALREF = 4, ISLEM_TIPI = "Kredi Kartı Fişi", ISLEM_TUTARI = 50, SATIS_ELEMAN_ADI = "AHMET", SATIS_ELEMAN_ID = 5 });
                db.VW_RPR_GUNSONU.Add(new VW_RPR_GUNSONU { LOGICALREF = 5, ISLEM_TIPI = "Perakende Satış Faturası", ISLEM_TUTARI = 80, SATIS_ELEMAN_ADI = "MEHMET", SATIS_ELEMAN_ID = 6 });
                db.VW_RPR_GUNSONU.Add(new VW_RPR_GUNSONU { LOGICALREF = 6, ISLEM_TIPI = "Nakit Tahsilat", ISLEM_TUTARI = 30, SATIS_ELEMAN_ADI = "MEHMET", SATIS_ELEMAN_ID = 6 });
                db.VW_RPR_GUNSONU.Add(new VW_RPR_GUNSONU { LOGICALREF = 7, ISLEM_TIPI = "Kredi Kartı Fişi", ISLEM_TUTARI = 20, SATIS_ELEMAN_ADI = "MEHMET", SATIS_ELEMAN_ID = 6 });
                db.SaveChanges();
            }
            // The last output path is kept so Cikti.Sonraki waits for a newer file, not the one a
            // previous test left behind.
            string onceki = PrintTool.SonCiktiDosyasi;
            // One connection serves both requests and stays open to the end of the method.
            using var pos = new Istemci(3003);
            pos.Gonder("YGS|||0|||5");
            string cikti = Cikti.Sonraki(onceki);
            Assert.Contains("RAPOR: XtraGunSonu", cikti);
            Assert.Contains("SATIR SAYISI: 3", cikti);
            // MEHMET's rows must not leak into salesman 5's report.
            Assert.DoesNotContain("MEHMET", cikti);
            // Salesman 5 only: sales 150 + 50 = 200, cash 120, card 50; the expected veresiye of
            // 30 equals 200 − 120 − 50.
            Assert.Contains("lblSatis: 200.00", cikti);
            Assert.Contains("lblNakit: 120.00", cikti);
            Assert.Contains("lblPos: 50.00", cikti);
            Assert.Contains("lblVeresiye: 30.00", cikti);

            // the whole day: each total sums the salesmen's groups of its type
            onceki = PrintTool.SonCiktiDosyasi;
            pos.Gonder("YGS|||1");
            cikti = Cikti.Sonraki(onceki);
            // Both salesmen: sales 200 + 80 = 280, cash 120 + 30 = 150, card 50 + 20 = 70,
            // veresiye 30 + 30 = 60.
            Assert.Contains("SATIR SAYISI: 6", cikti);
            Assert.Contains("lblSatis: 280.00", cikti);
            Assert.Contains("lblNakit: 150.00", cikti);
            Assert.Contains("lblPos: 70.00", cikti);
            Assert.Contains("lblVeresiye: 60.00", cikti);
        }
    }
}
