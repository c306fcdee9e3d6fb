/*
 * Drives the customer-display relay, and checks that stopping and restarting the printer service
 * reopens its ports without new error boxes.
 */
using System.Linq;
using System.Threading;
using Xunit;

namespace PL_WINFORMS.Tests
{
    // Port 3004: a customer display connected there gets the lines a POS sends on 3001 as EKRAN|||<display's ip>|||...
    [Collection("Servis")]
    public class EkranTestleri
    {
        private readonly ServisFixture servis;

        public EkranTestleri(ServisFixture servis)
        {
            this.servis = servis;
        }

        [Fact]
        public void EKRAN_satirlari_3004_ekranina_gider()
        {
            using (var ekran = new Istemci(3004))
            using (var pos = new Istemci(3001))
            {
                pos.Gonder("EKRAN|||127.0.0.1|||ELMA|||23.60");
                Assert.Equal("ELMA|||23.60", ekran.Bekle());
            }
        }

        [Fact]
        public void Yazici_durdurulup_yeniden_baslatilinca_portlari_acilir()
        {
            // Error boxes are counted before the restart so that only new ones fail the test.
            int hatalar = servis.Mesajlar.Count(m => m.Contains("Hata: "));
            servis.Tikla("btnYaziciDurdur");
            servis.Tikla("btnYaziciBaslat");
            using (var ekran = new Istemci(3004))
            using (var pos = new Istemci(3001))
            {
                pos.Gonder("EKRAN|||127.0.0.1|||ARMUT|||5.00");
                Assert.Equal("ARMUT|||5.00", ekran.Bekle());
            }
            // The wait lets the fixture's timer, which runs every 500 ms, record any error box
            // that appears late.
            Thread.Sleep(1500);
            Assert.Equal(hatalar, servis.Mesajlar.Count(m => m.Contains("Hata: ")));
        }
    }
}
