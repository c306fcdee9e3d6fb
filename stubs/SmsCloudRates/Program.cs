// Stand-in for three outside servers that PL_WEB_API (through OBREVIK) calls, because they can't be reached here.
// One HTTP server on a loopback address answers them as their callers use them:
//   GET  /direct?cmd=sendsms&kullanici=&sifre=&mesaj=&baslik=&gsm=   the SMS gateway (BLL_MMX_BILDIRIM.SmsGonder): the
//        user and password must be an account of services.json (else 401) and gsm and mesaj given (else 400); the
//        message is appended to the log file and the answer is 200.
//   POST /api/Tanimlamalar/KullaniciBilgileriEkle   the cloud user list (BLL_MMX_CLIENT.KullanicilariBulutaGonder):
//        multipart musteriID and kullanicilarJs (a JSON array, else 400); both are appended to the log file, 200.
//   GET  /kurlar/today.xml   the central bank's daily rate file (WebAraclari.MerkezBankasindanKurGetir): one Currency
//        element (Kod, CurrencyCode, Unit, ForexBuying, ForexSelling, BanknoteBuying, BanknoteSelling) for each rate
//        of services.json.
// Web.config's app settings SmsServisAdresi, BulutServisAdresi (http://127.0.0.1:PORT) and MerkezBankasiKurAdresi
// (http://127.0.0.1:PORT/kurlar/today.xml) point the site at it.
// Start: mono SmsCloudRates.exe [--address 127.0.0.1] [--port 8097] [--config services.json] [--log messages.log]
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using PaymentGateways;

namespace SmsCloudRates
{
    public static class Program
    {
        private static readonly object kilit = new object();
        private static Ayarlar ayar;
        private static string gunluk;

        public static int Main(string[] args)
        {
            string adres = "127.0.0.1", config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "services.json");
            gunluk = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "messages.log");
            int port = 8097;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--address": adres = args[++i]; break;
                    case "--port": port = int.Parse(args[++i]); break;
                    case "--config": config = args[++i]; break;
                    case "--log": gunluk = Path.GetFullPath(args[++i]); break;
                    default:
                        Console.Error.WriteLine("usage: SmsCloudRates.exe [--address A] [--port N] [--config services.json] [--log messages.log]");
                        return 1;
                }
            }
            ayar = Ayarlar.Oku(config);
            string kok = "http://" + adres + ":" + port;
            var dinleyici = new HttpListener();
            dinleyici.Prefixes.Add(kok + "/");
            dinleyici.Start();
            Console.WriteLine("SMS gateway, cloud user list and rate file stand-in on " + kok + ", log: " + gunluk);
            while (true)
            {
                HttpListenerContext ctx = dinleyici.GetContext();
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    string yol = ctx.Request.Url.AbsolutePath;
                    var istek = new Istek(ctx, yol);
                    try
                    {
                        if (yol == "/direct" && ctx.Request.HttpMethod == "GET") Sms(istek);
                        else if (yol == "/api/Tanimlamalar/KullaniciBilgileriEkle" && ctx.Request.HttpMethod == "POST") Bulut(istek);
                        else if (yol == "/kurlar/today.xml") Kurlar(istek);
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

        private static void Sms(Istek istek)
        {
            NameValueCollection q = istek.Ctx.Request.QueryString;
            if (q["cmd"] != "sendsms") { istek.Yaz(400, "text/plain", "unknown cmd"); return; }
            if (!ayar.smsUsers.Any(h => h.user == q["kullanici"] && h.password == q["sifre"])) { istek.Yaz(401, "text/plain", "wrong user or password"); return; }
            if (string.IsNullOrEmpty(q["gsm"]) || string.IsNullOrEmpty(q["mesaj"])) { istek.Yaz(400, "text/plain", "gsm and mesaj required"); return; }
            Yaz("SMS gsm=" + q["gsm"] + " baslik=" + q["baslik"] + " mesaj=" + q["mesaj"]);
            istek.Yaz(200, "text/plain", "OK");
        }

        private static void Bulut(Istek istek)
        {
            NameValueCollection f = istek.Form();
            JArray kullanicilar;
            try { kullanicilar = JArray.Parse(f["kullanicilarJs"] ?? ""); }
            catch (Exception) { istek.Yaz(400, "text/plain", "kullanicilarJs must be a JSON array"); return; }
            Yaz("BULUT musteriID=" + f["musteriID"] + " kullanicilar=" + kullanicilar.ToString(Newtonsoft.Json.Formatting.None));
            istek.Yaz(200, "text/plain", "OK");
        }

        private static void Kurlar(Istek istek)
        {
            var kok = new XElement("Tarih_Date",
                ayar.rates.Select(k => new XElement("Currency",
                    new XAttribute("Kod", k.code), new XAttribute("CurrencyCode", k.code),
                    new XElement("Unit", k.unit),
                    new XElement("ForexBuying", Sayi(k.forexBuying)), new XElement("ForexSelling", Sayi(k.forexSelling)),
                    new XElement("BanknoteBuying", Sayi(k.banknoteBuying)), new XElement("BanknoteSelling", Sayi(k.banknoteSelling)))));
            istek.Yaz(200, "text/xml; charset=utf-8", "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" + kok);
        }

        private static string Sayi(decimal d) { return d.ToString("0.0000", CultureInfo.InvariantCulture); }

        private static void Yaz(string satir)
        {
            lock (kilit)
                File.AppendAllText(gunluk, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + satir + Environment.NewLine, new UTF8Encoding(false));
        }
    }
}
