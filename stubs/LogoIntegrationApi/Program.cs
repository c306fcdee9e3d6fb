// Stand-in for the customer's Logo integration Web API, because that API is not in this dump (PL_WEB_API is another
// version of it). It answers only what GALROTRO's LogoUrunIslemleri calls through HttpOps (host and user from the table
// TBL_API_ENTEGRASYON, TUR = 1), on a loopback address:
//   POST /token                                  form grant_type=password&username=..&password=.. (users of the data)
//   GET  /api/Sistem/Sifirla                     drops the cached data: the data file is read again
//   GET  /api/Malzeme/StokKartlari               IslemSonucu, SonucJSON = SP_ALL_ITEMS_LIST_FOR_INTEGRATION's lists
//   POST /api/Malzeme/StokMmxOperations          form mmx_add_items=["ref",..], mmx_update_prclist=.. : marks the refs
//   GET  /api/Tanimlamalar/MiktarBirimleriVeDetaylari   IslemSonucu, SonucJSON = {MiktarBirimleri, MiktarBirimDetaylari}
// Every /api call needs "Authorization: Bearer <access_token>" from /token, else 401 (HttpOps then takes a token).
// The data (users, unit sets and their lines, items, item units, prices) is in logo-api.json (or the file given with
// --data); the marks are kept in memory while the stand-in runs (see LogoServisi.cs).
// Start: mono LogoIntegrationApi.exe [--port 8096] [--data logo-api.json]
using System;
using System.IO;
using System.Net;
using System.Threading;
using PaymentGateways;

namespace LogoIntegrationApi
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string veriDosyasi = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logo-api.json");
            int port = 8096;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[++i]); break;
                    case "--data": veriDosyasi = Path.GetFullPath(args[++i]); break;
                    default:
                        Console.Error.WriteLine("usage: LogoIntegrationApi.exe [--port N] [--data logo-api.json]");
                        return 1;
                }
            }
            var servis = new LogoServisi(veriDosyasi);
            string kok = "http://127.0.0.1:" + port;
            var dinleyici = new HttpListener();
            dinleyici.Prefixes.Add(kok + "/");
            dinleyici.Start();
            Console.WriteLine("Logo integration API stand-in listening on " + kok + " (data " + veriDosyasi + ")");
            while (true)
            {
                HttpListenerContext ctx = dinleyici.GetContext();
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    var istek = new Istek(ctx, ctx.Request.Url.AbsolutePath);
                    try
                    {
                        servis.Isle(istek);
                        Console.WriteLine(ctx.Request.HttpMethod + " " + ctx.Request.Url.AbsolutePath + " -> " + ctx.Response.StatusCode);
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine(ctx.Request.Url.AbsolutePath + ": " + ex);
                        try { istek.Json(new { Message = ex.Message }, 500); } catch (Exception) { }
                    }
                });
            }
        }
    }
}
