/*
 * Generates a self-signed certificate at the path the app settings name, starts the CRM WebSocket
 * server over TLS, and connects clients as staff members. The tests check the online list and
 * private message routing. Each client puts its staff record in the auth query string as base64
 * JSON, and trusts the server only if its certificate hash matches the one made here. The server
 * and the online list are static, so Dispose stops the server and clears the list after each test.
 */
using System;
using System.Collections.Concurrent;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using GALROTRO.Business;
using GALROTRO.WebSocket;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OBREVIK.WebSocket;
using OBVOTIX.Model;
using Xunit;

namespace GALROTRO.Tests
{
    public class WsServerTests : IDisposable
    {
        /// <summary>
        /// Hash of the certificate generated in the constructor. Baglan compares the server
        /// certificate against it instead of relying on chain validation.
        /// </summary>
        private readonly string sertifikaParmakIzi;

        public WsServerTests()
        {
            // the test certificate the setting CrmWsSertifika names, made with openssl for 127.0.0.1
            string pfx = Path.GetFullPath(ConfigurationManager.AppSettings["CrmWsSertifika"]);
            string sifre = ConfigurationManager.AppSettings["CrmWsSertifikaSifre"];
            string pem = pfx + ".pem";
            Calistir("req -x509 -newkey rsa:2048 -nodes -days 1 -subj /CN=127.0.0.1 -keyout \"" + pem + "\" -out \"" + pem + "\"");
            // Packs the PEM into a PFX protected with the configured password. The PBE and MAC
            // options set the PKCS#12 algorithms explicitly rather than leaving openssl's
            // defaults.
            Calistir("pkcs12 -export -in \"" + pem + "\" -out \"" + pfx + "\" -passout pass:" + sifre + " -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1");
            File.Delete(pem);
            // Loads the PFX back with the same password and keeps its hash for the client
            // callback.
            sertifikaParmakIzi = new X509Certificate2(pfx, sifre).GetCertHashString();
        }

        /// <summary>
        /// Runs openssl with the given arguments and fails the test if it exits nonzero.
        /// </summary>
        private static void Calistir(string arguman)
        {
            var psi = new ProcessStartInfo("openssl", arguman) { UseShellExecute = false, RedirectStandardError = true };
            using (var p = Process.Start(psi))
            {
                // Stderr is read to the end before WaitForExit. A redirected pipe that nobody
                // reads can fill up and block openssl, and the wait would then hang.
                p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
        }

        private WebSocketSharp.WebSocket Baglan(TBL_PERSONEL personel, ConcurrentQueue<WsMessage> gelenler)
        {
            // The staff record is serialized, base64-encoded and then URL-escaped, because base64
            // can contain '+', '/' and '='.
            string auth = Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(personel)));
            var ws = new WebSocketSharp.WebSocket("wss://127.0.0.1:" + WsSunucuAyarlari.Port + "/CRM?auth=" + Uri.EscapeDataString(auth));
            ws.SslConfiguration.EnabledSslProtocols = SslProtocols.Tls12;
            // Chain errors are ignored. The connection is accepted only when the presented
            // certificate's hash equals the one computed in the constructor.
            ws.SslConfiguration.ServerCertificateValidationCallback = (s, sertifika, zincir, hata) => sertifika.GetCertHashString() == sertifikaParmakIzi;
            // Every incoming frame is parsed as a WsMessage and queued. The handler may run on
            // another thread while the test reads, hence the concurrent queue.
            ws.OnMessage += (s, e) => gelenler.Enqueue(JsonConvert.DeserializeObject<WsMessage>(e.Data));
            ws.Connect();
            Assert.True(ws.IsAlive);
            return ws;
        }

        /// <summary>
        /// Polls the condition up to 100 times, 50 ms apart (about 5 seconds), and returns its
        /// final value so the caller can assert on it.
        /// </summary>
        private static bool Bekle(Func<bool> kosul)
        {
            for (int i = 0; i < 100 && !kosul(); i++)
                Thread.Sleep(50);
            return kosul();
        }

        [Fact]
        public void IkiPersonelBaglanirOnlineListeyiAlirVeOzelMesajSadeceHedefeGider()
        {
            new WsServerProvider().SocketAc();
            Assert.True(WsServerProvider.wssv.IsListening);
            var gelenA = new ConcurrentQueue<WsMessage>();
            var gelenB = new ConcurrentQueue<WsMessage>();

            using (var a = Baglan(new TBL_PERSONEL { ID = 11, PERSONEL_UNVAN = "Ayşe" }, gelenA))
            using (var b = Baglan(new TBL_PERSONEL { ID = 12, PERSONEL_UNVAN = "Barış" }, gelenB))
            {
                // Messages with module 1 carry the online list as a JSON array. The wait is until
                // both clients have seen a list with two entries.
                Func<ConcurrentQueue<WsMessage>, bool> ikisiOnline = q => q.Any(m => m.module == 1 && ((JArray)m.data).Count == 2);
                Assert.True(Bekle(() => ikisiOnline(gelenA) && ikisiOnline(gelenB)));
                Assert.Equal(new[] { 11, 12 }, new WsServerProvider().GetOnlineSessions().Select(p => p.ID).OrderBy(x => x));

                // Sends a module 3 message from client 11 with recipient list {12}; only client 12
                // should receive it.
                a.Send(JsonConvert.SerializeObject(new WsMessage(3, DateTime.Now, null, "Müşteri hatta", new System.Collections.Generic.List<int> { 12 }) { clientID = 11 }));

                Assert.True(Bekle(() => gelenB.Any(m => m.module == 3)));
                Assert.Equal("Müşteri hatta", gelenB.Single(m => m.module == 3).message);
                // The fixed pause gives a wrongly routed message time to arrive before asserting
                // that the sender got none.
                Thread.Sleep(300);
                Assert.DoesNotContain(gelenA, m => m.module == 3);
            }
        }

        [Fact]
        public void YenidenBaglananPersonelOnlineKalir()
        {
            new WsServerProvider().SocketAc();
            // The first session is not in a using block because it is closed explicitly after a
            // second session with the same ID connects.
            var ilk = Baglan(new TBL_PERSONEL { ID = 11, PERSONEL_UNVAN = "Ayşe" }, new ConcurrentQueue<WsMessage>());
            Assert.True(Bekle(() => BLL_PERSONEL.wsOnlinePersoneller.Any(p => p.ID == 11)));
            using (var ikinci = Baglan(new TBL_PERSONEL { ID = 11, PERSONEL_UNVAN = "Ayşe" }, new ConcurrentQueue<WsMessage>()))
            {
                // eski oturum kapanınca (öldürme mesajını alan istemci) yeni oturum listede kalır
                ilk.Close();
                // Waits for the server to handle the close before checking that exactly one entry
                // for ID 11 remains.
                Thread.Sleep(500);
                Assert.Single(BLL_PERSONEL.wsOnlinePersoneller, p => p.ID == 11);
            }
        }

        public void Dispose()
        {
            // Stopping and nulling the static server, and clearing the static list, keeps one
            // test's sessions from being seen by the next.
            WsServerProvider.wssv?.Stop();
            WsServerProvider.wssv = null;
            BLL_PERSONEL.wsOnlinePersoneller.Clear();
        }
    }
}
