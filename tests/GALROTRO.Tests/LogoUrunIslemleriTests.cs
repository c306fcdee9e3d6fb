/*
 * Starts the Logo integration API process on a free loopback port and registers its address as the
 * integration target. It then checks that syncing units and then products writes the expected
 * units, unit details, products, product units and prices, and that a repeat product sync writes
 * nothing. The constructor runs before each test and Dispose kills the process after it, so each
 * test gets its own server. Order matters: a product sync before any unit sync throws, and the
 * test asserts that first.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GALROTRO.Business;
using GALROTRO.Entegrasyon;
using GALROTRO.Entegrasyon.Logo;
using OBVOTIX.Model;
using Xunit;

namespace GALROTRO.Tests
{
    /// <summary>
    /// The Logo unit and product sync against the Logo integration API stand-in (stubs/LogoIntegrationApi, its
    /// logo-api.json: two items with their unit sets, units and prices) on a free loopback port, which the
    /// TBL_API_ENTEGRASYON row (TUR 1) points HttpOps at.
    /// </summary>
    public class LogoUrunIslemleriTests : IDisposable
    {
        /// <summary>
        /// The API process started for this test instance; Dispose ends it.
        /// </summary>
        private readonly Process api;

        public LogoUrunIslemleriTests()
        {
            // Binding to port 0 lets the OS choose a free port. The number is read and the
            // listener stopped at once, so the child process can bind that port.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LogoIntegrationApi.exe");
            api = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --port " + port) { UseShellExecute = false });
            // Polls up to 100 times, 200 ms apart (about 20 seconds), until a TCP connect
            // succeeds. If it never succeeds, the loop ends without error and the constructor
            // carries on.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) break; }
                catch (SocketException) { Thread.Sleep(200); }
            }
            // Written only after the server answers, and built from the same port number the
            // process was given on its command line.
            new BLL_API_ENTEGRASYON().Add(new TBL_API_ENTEGRASYON { IP_ADRES = "http://127.0.0.1:" + port, KULLANICI_ADI = "entegrasyon", KULLANICI_SIFRE = "logo1234", KULLANICI_ID = 1, TUR = 1 });
        }

        [Fact]
        public void BirimlerVeMalzemelerFiyatlariylaAktarilirIkinciAktarimBirSeyYazmaz()
        {
            // birimlerden önce çalışan ürün aktarımı hata verir, ürünleri aktarılmış diye işaretletmez
            Assert.Throws<InvalidOperationException>(() => new LogoUrunIslemleri().LogoMalzemelerSync());
            new LogoUrunIslemleri().LogoBirimleriSync();
            new LogoUrunIslemleri().LogoMalzemelerSync();

            // Each table is keyed by ID so the assertions can follow foreign keys back to ERP_ID
            // values.
            var birimler = new BLL_BIRIM().GetAll().ToDictionary(a => a.ID);
            var detaylar = new BLL_BIRIM_DETAY().GetAll().ToDictionary(a => a.ID);
            var urunler = new BLL_URUN().GetAll().ToDictionary(a => a.ID);
            var urunBirimleri = new BLL_URUN_BIRIM().GetAll().ToDictionary(a => a.ID);
            var fiyatlar = new BLL_URUN_BIRIM_FIYAT().GetAll();
            Assert.Equal(new[] { "5 05 ADET", "6 KG AĞIRLIK" }, birimler.Values.Select(a => a.ERP_ID + " " + a.KOD + " " + a.ACIKLAMA).OrderBy(a => a));
            // Rows are compared as sorted strings. For example "22 KOLI 5 0 12" means detail 22
            // belongs to unit 5, is not the main unit (ANA_BIRIM 0) and has DONUSUM2 12.
            Assert.Equal(new[] { "21 ADET 5 1 1", "22 KOLI 5 0 12", "23 KG 6 1 1", "24 GR 6 0 1" },
                detaylar.Values.Select(a => a.ERP_ID + " " + a.KOD + " " + birimler[a.BIRIM_ID.Value].ERP_ID + " " + a.ANA_BIRIM + " " + a.DONUSUM2).OrderBy(a => a));
            Assert.Equal(new[] { "101 M.001 Ayran 200 ml 5 10", "102 M.002 Beyaz Peynir 6 1" },
                urunler.Values.Select(a => a.ERP_ID + " " + a.KOD + " " + a.ACIKLAMA + " " + birimler[a.BIRIM_ID.Value].ERP_ID + " " + a.KDV).OrderBy(a => a));
            Assert.Equal(new[] { "201 101 21 8690000000101", "202 101 22 8690000000118", "203 102 23 2700102000000" },
                urunBirimleri.Values.Select(a => a.ERP_ID + " " + urunler[a.URUN_ID.Value].ERP_ID + " " + detaylar[a.BIRIM_DETAY_ID.Value].ERP_ID + " " + a.BARKOD1).OrderBy(a => a));
            Assert.Equal(new[] { "301 201 10", "302 202 115", "303 203 180" },
                fiyatlar.Select(a => a.ERP_ID + " " + urunBirimleri[a.URUN_BIRIM_ID.Value].ERP_ID + " " + a.FIYAT).OrderBy(a => a));

            // the stand-in marked what it sent: a second sync gets empty lists and writes nothing
            Func<string> yazilanlar = () => string.Join(";", new BLL_URUN().GetAll().Select(a => a.ID + "@" + a.GUNCELLEME_TARIHI?.Ticks)
                .Concat(new BLL_URUN_BIRIM().GetAll().Select(a => a.ID + "@" + a.GUNCELLEME_TARIHI?.Ticks))
                .Concat(new BLL_URUN_BIRIM_FIYAT().GetAll().Select(a => a.ID + "@" + a.GUNCELLEME_TARIHI?.Ticks)));
            // Snapshot of ID and update-time ticks for every product, product unit and price row.
            // A null update time leaves the ticks part empty, so any row that the second sync adds
            // or updates changes the string.
            string once = yazilanlar();
            new LogoUrunIslemleri().LogoMalzemelerSync();
            Assert.Equal(once, yazilanlar());
        }

        public void Dispose()
        {
            // Kills the server only if it is still running, then waits up to 5 seconds for it to
            // exit before the next test starts another.
            if (!api.HasExited) api.Kill();
            api.WaitForExit(5000);
        }
    }
}
