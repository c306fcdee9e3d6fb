using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PL_WINFORMS.Tests
{
    // Port 3002: a reading of a TEM_EGE_TB scale is parsed and pushed to the connected browsers.
    // Mono's SerialPort cannot open a pseudo-terminal (it sets DTR with an ioctl a pty refuses), so the scale's line is
    // handed to the form's line handler as the serial port's DataReceived would.
    [Collection("Servis")]
    public class TeraziTestleri
    {
        private readonly ServisFixture servis;

        public TeraziTestleri(ServisFixture servis)
        {
            this.servis = servis;
        }

        [Fact]
        public void Terazi_okumasi_cozulup_3002_istemcilerine_gider()
        {
            servis.Arayuzde(() =>
            {
                var tur = servis.Alan<ComboBox>("cmbTeraziTuru");
                // FindStringExact gives -1 when the name is missing, and that clears the
                // selection.
                tur.SelectedIndex = tur.FindStringExact("TEM_EGE_TB");
            });
            servis.Tikla("btnTeraziDinle");
            CultureInfo kultur = CultureInfo.CurrentCulture;
            using (var tarayici = new Istemci(3002))
            {
                tarayici.Gonder("?");
                // Before any reading, the server answers a weight of 0 and False.
                Assert.Equal("0|||False", tarayici.Bekle());
                // the till runs in Turkish: the scale's "12.345" is read as 12,345 kg
                CultureInfo.CurrentCulture = new CultureInfo("tr-TR");
                // WriteData is private. It is given the scale's raw line as the serial handler
                // would pass it.
                MethodInfo satir = typeof(Service).GetMethod("WriteData", BindingFlags.Instance | BindingFlags.NonPublic);
                servis.Arayuzde(() => satir.Invoke(servis.Form, new object[] { "+  12.345 kg" }));
                CultureInfo.CurrentCulture = kultur;
                Assert.Equal("12,345|||True", tarayici.Bekle());
            }

            // durdurulan dinleme yeniden başlatılınca 3002 yeniden açılır
            int hatalar = servis.Mesajlar.Count(m => m.Contains("Hata: "));
            // The first click stops listening and the second starts it again. The error count
            // taken above catches any error box the restart shows.
            servis.Tikla("btnTeraziDinle");
            servis.Tikla("btnTeraziDinle");
            using (var tarayici = new Istemci(3002))
            {
                tarayici.Gonder("?");
                Assert.EndsWith("|||True", tarayici.Bekle());
            }
            // Gives the 500 ms box timer time to record an error box that appears after the
            // restart.
            Thread.Sleep(1500);
            Assert.Equal(hatalar, servis.Mesajlar.Count(m => m.Contains("Hata: ")));
        }
    }
}
