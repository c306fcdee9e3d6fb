// Stand-ins for the servers of the payment gateways that PL_WEB_API's virtual-POS pages call, because those servers
// (Tosla, Sipay, NetTahsilat, Akbank) can't be reached here. One HTTP server on a loopback address answers all four,
// each under its own path, doing the protocol steps the pages' client code expects:
//   /tosla/api/Payment/threeDPayment, /tosla/api/Payment/ProcessCardForm            (ToslaSunucusu.cs)
//   /sipay/api/token, /sipay/api/getpos, /sipay/api/paySmart3D                      (SipaySunucusu.cs)
//   /nettahsilat/PaymentWebService.svc, /nettahsilat/VendorPaymentService.svc (SOAP), /nettahsilat/3d/{guid}
//                                                                                    (NetTahsilatSunucusu.cs)
//   /akbank/fim/est3Dgate                                                            (AkbankSunucusu.cs)
// Merchants and test cards come from gateways.json; cards are approved or declined by KartKurallari.cs.
// The M120 setting (MMX_001_M120_SETTING.AYAR_JSON, sanalPos.*) points the site at http://127.0.0.1:PORT/<gateway>.
// Start: mono PaymentGateways.exe [--address 127.0.0.1] [--port 8095] [--config gateways.json]
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace PaymentGateways
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string adres = "127.0.0.1", config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "gateways.json");
            int port = 8095;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--address": adres = args[++i]; break;
                    case "--port": port = int.Parse(args[++i]); break;
                    case "--config": config = args[++i]; break;
                    default:
                        Console.Error.WriteLine("usage: PaymentGateways.exe [--address A] [--port N] [--config gateways.json]");
                        return 1;
                }
            }
            Ayarlar ayar = Ayarlar.Oku(config);
            string kok = "http://" + adres + ":" + port;
            var tosla = new ToslaSunucusu(ayar);
            var sipay = new SipaySunucusu(ayar);
            var netTahsilat = new NetTahsilatSunucusu(ayar, kok + "/nettahsilat");
            var akbank = new AkbankSunucusu(ayar);

            var dinleyici = new HttpListener();
            dinleyici.Prefixes.Add(kok + "/");
            dinleyici.Start();
            Console.WriteLine("Payment gateway stand-ins listening on " + kok + " (tosla, sipay, nettahsilat, akbank)");
            while (true)
            {
                HttpListenerContext ctx = dinleyici.GetContext();
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    string yol = ctx.Request.Url.AbsolutePath;
                    var istek = new Istek(ctx, yol);
                    try
                    {
                        if (yol.StartsWith("/tosla/")) tosla.Isle(istek);
                        else if (yol.StartsWith("/sipay/")) sipay.Isle(istek);
                        else if (yol.StartsWith("/nettahsilat/")) netTahsilat.Isle(istek);
                        else if (yol.StartsWith("/akbank/")) akbank.Isle(istek);
                        else istek.Yaz(404, "text/plain", "not found");
                        Console.WriteLine(ctx.Request.HttpMethod + " " + yol + " -> " + ctx.Response.StatusCode);
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine(yol + ": " + ex);
                        try { istek.Yaz(500, "text/plain", ex.Message); } catch (Exception) { }
                    }
                });
            }
        }
    }
}
