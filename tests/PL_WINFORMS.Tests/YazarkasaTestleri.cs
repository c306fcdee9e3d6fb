using System.Linq;
using GmpSampleSim;
using Xunit;

namespace PL_WINFORMS.Tests
{
    // Port 3001, fiscal receipt P01..05: through the Ingenico GMP3 path (YAZARKASA=3, the device stand-in) and the
    // FATURA_YAZDIRMA_ALT_LIMIT gate of the other registers.
    [Collection("Servis")]
    public class YazarkasaTestleri
    {
        private readonly ServisFixture servis;

        public YazarkasaTestleri(ServisFixture servis)
        {
            this.servis = servis;
        }

        [Fact]
        public void Fis_satirlari_ve_odemesiyle_yazarkasaya_ulasir_ve_kapanir()
        {
            // Counting first shows that this sequence added a receipt, since Fisler also holds
            // those of earlier tests.
            int once = GmpCihaz.Fisler.Count;
            using (var pos = new Istemci(3001))
            {
                pos.Gonder("01|||23.60", "P01",
                    "02|||1|||2|||10.00|||elma|||8690000000011|||18|||0|||0|||0|||KG|||1",
                    "02|||1|||1|||4.00|||ekmek|||8690000000028|||1|||10|||0|||0|||ADET|||1",
                    "03", "04|||23.60|||0|||", "05");
                Assert.Equal("odeme|||1", pos.Bekle());
            }
            GmpCihaz.Fis fis = GmpCihaz.Fisler.Last();
            Assert.True(GmpCihaz.Fisler.Count > once);
            Assert.Equal(new[] { "ELMA", "EKMEK" }, fis.Kalemler.Select(k => k.name));
            // Names arrive upper-cased, amounts in hundredths and counts in thousandths: elma
            // 10.00 × 2 gives amount 1000 and count 2000, and ekmek's 4.00 with its 10 gives 360;
            // 2 × 10.00 + 3.60 = 23.60, the 2360 paid.
            Assert.Equal(new uint[] { 1000, 360 }, fis.Kalemler.Select(k => k.amount));
            Assert.Equal(new uint[] { 2000, 1000 }, fis.Kalemler.Select(k => k.count));
            Assert.Equal(new byte[] { 3, 1 }, fis.Kalemler.Select(k => k.deptIndex));
            ST_PAYMENT_REQUEST odeme = Assert.Single(fis.Odemeler);
            Assert.Equal(EPaymentType.PAYMENT_CASH_TL, odeme.typeOfPayment);
            Assert.Equal(2360u, odeme.payAmount);
            Assert.True(fis.Kapali);
            Assert.False(fis.Iptal);
        }

        [Fact]
        public void Aciklamasiz_odeme_mesaji_yazarkasaya_ulasir()
        {
            using (var pos = new Istemci(3001))
            {
                // This 04 payment has no trailing empty field, unlike the first test's.
                pos.Gonder("01|||5.00", "P01", "02|||1|||1|||5.00|||su|||8690000000035|||1|||0|||0|||0|||ADET|||1",
                    "03", "04|||5.00|||0", "05");
                Assert.Equal("odeme|||1", pos.Bekle());
            }
            Assert.Equal(500u, Assert.Single(GmpCihaz.Fisler.Last().Odemeler).payAmount);
        }

        [Fact]
        public void Limit_ustu_toplamda_fis_komutlari_reddedilir()
        {
            // YAZARKASA is read at each command, so the change applies to the next message.
            Ayarlar.Degistir("YAZARKASA", "1");
            try
            {
                using (var pos = new Istemci(3001))
                {
                    pos.Gonder("01|||1250.00", "P01");
                    // Two odeme|||2 answers are expected for the 1250.00 total.
                    Assert.Equal("odeme|||2", pos.Bekle());
                    Assert.Equal("odeme|||2", pos.Bekle());
                    pos.Gonder("01|||0");
                }
            }
            finally
            {
                // Restored in finally because the other tests here rely on the GMP path of value
                // 3.
                Ayarlar.Degistir("YAZARKASA", "3");
            }
        }
    }
}
