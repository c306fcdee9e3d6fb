// Part of the payment gateway stand-ins (see Program.cs): reading a request (JSON, form, multipart form) and writing
// the answers (JSON, HTML, a form that posts itself to the merchant's site the way a bank's 3D page does).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace PaymentGateways
{
    public class Istek
    {
        public readonly HttpListenerContext Ctx;
        public readonly string Govde;
        public readonly string Yol;

        public Istek(HttpListenerContext ctx, string yol)
        {
            Ctx = ctx;
            Yol = yol;
            using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                Govde = r.ReadToEnd();
        }

        /// <summary>application/x-www-form-urlencoded ya da multipart/form-data alanları.</summary>
        public NameValueCollection Form()
        {
            string tur = Ctx.Request.ContentType ?? "";
            var sonuc = new NameValueCollection();
            if (tur.StartsWith("multipart/form-data"))
            {
                string sinir = "--" + tur.Substring(tur.IndexOf("boundary=") + 9).Trim('"');
                foreach (string parca in Govde.Split(new[] { sinir }, StringSplitOptions.None))
                {
                    int bas = parca.IndexOf("\r\n\r\n");
                    if (bas < 0) continue;
                    Match ad = Regex.Match(parca.Substring(0, bas), "name=\"?([^\";\r\n]+)\"?");
                    if (!ad.Success) continue;
                    string deger = parca.Substring(bas + 4);
                    if (deger.EndsWith("\r\n")) deger = deger.Substring(0, deger.Length - 2);
                    sonuc.Add(ad.Groups[1].Value, deger);
                }
                return sonuc;
            }
            foreach (string ciftler in Govde.Split('&'))
            {
                if (ciftler.Length == 0) continue;
                int i = ciftler.IndexOf('=');
                string ad = WebUtility.UrlDecode(i < 0 ? ciftler : ciftler.Substring(0, i));
                sonuc.Add(ad, i < 0 ? "" : WebUtility.UrlDecode(ciftler.Substring(i + 1)));
            }
            return sonuc;
        }

        public void Yaz(int durum, string icerikTuru, string icerik)
        {
            byte[] b = Encoding.UTF8.GetBytes(icerik);
            Ctx.Response.StatusCode = durum;
            Ctx.Response.ContentType = icerikTuru;
            Ctx.Response.ContentLength64 = b.Length;
            Ctx.Response.OutputStream.Write(b, 0, b.Length);
            Ctx.Response.Close();
        }

        public void Json(object o, int durum = 200)
        {
            Yaz(durum, "application/json; charset=utf-8", Newtonsoft.Json.JsonConvert.SerializeObject(o));
        }

        public void Yonlendir(string adres)
        {
            Ctx.Response.StatusCode = 302;
            Ctx.Response.RedirectLocation = adres;
            Ctx.Response.Close();
        }

        /// <summary>Tarayıcıda kendiliğinden adrese gönderilen form (bankanın 3D sonuç sayfası gibi).</summary>
        public static string OtomatikForm(string adres, IEnumerable<KeyValuePair<string, string>> alanlar)
        {
            var sb = new StringBuilder();
            sb.Append("<html><body onload=\"document.forms[0].submit()\"><form method=\"post\" action=\"")
              .Append(WebUtility.HtmlEncode(adres)).Append("\">");
            foreach (var a in alanlar)
                sb.Append("<input type=\"hidden\" name=\"").Append(WebUtility.HtmlEncode(a.Key)).Append("\" value=\"")
                  .Append(WebUtility.HtmlEncode(a.Value ?? "")).Append("\"/>");
            sb.Append("</form></body></html>");
            return sb.ToString();
        }

        public static string Sorgu(string adres, IEnumerable<KeyValuePair<string, string>> alanlar)
        {
            var sb = new StringBuilder(adres).Append(adres.Contains("?") ? "&" : "?");
            foreach (var a in alanlar)
                sb.Append(Uri.EscapeDataString(a.Key)).Append('=').Append(Uri.EscapeDataString(a.Value ?? "")).Append('&');
            return sb.ToString().TrimEnd('&');
        }
    }
}
