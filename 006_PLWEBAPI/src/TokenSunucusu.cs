// A plain stand-in for the site's sign-in service (the OWIN OAuth authorization server with bearer tokens that the
// Web API template wires up at /token), because its OWIN packages (Microsoft.Owin.*, Microsoft.AspNet.WebApi.Owin)
// are not served here. It issues a bearer token at POST /token for grant_type=password, checking the user name and
// password against the program's own user view (VW_001_MMX_CLIENT, as NoAuthController.Giris does), and lets requests
// that carry "Authorization: Bearer <token>" through as that user, so [Authorize] works as before.
using System;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Web;
using MELVEREX.Model;
using Newtonsoft.Json;

namespace PL_WEB_API
{
    public class TokenSunucusu : IHttpModule
    {
        /// <summary>OWIN şablonundaki AccessTokenExpireTimeSpan varsayılanı (14 gün).</summary>
        private static readonly TimeSpan tokenSuresi = TimeSpan.FromDays(14);

        /// <summary>
        /// Held in process memory and shared by all requests, so tokens are lost when the
        /// application restarts; the concurrent dictionary allows parallel requests to read and
        /// write it.
        /// </summary>
        private static readonly ConcurrentDictionary<string, TokenBilgisi> tokenlar = new ConcurrentDictionary<string, TokenBilgisi>();

        /// <summary>
        /// Maps a token to its user name and its UTC expiry time.
        /// </summary>
        private class TokenBilgisi
        {
            public string KullaniciAdi;
            public DateTime BitisZamani;
        }

        /// <summary>
        /// BeginRequest answers /token before routing reaches Web API; AuthenticateRequest sets the
        /// user on every request before [Authorize] checks it.
        /// </summary>
        public void Init(HttpApplication context)
        {
            context.BeginRequest += TokenIstegi;
            context.AuthenticateRequest += TokenDogrula;
        }

        public void Dispose() { }

        /// <summary>
        /// Handles only the token endpoint: requires POST, reads the form body, requires
        /// grant_type=password, checks the user, then stores a new token and writes it as JSON.
        /// </summary>
        private static void TokenIstegi(object sender, EventArgs e)
        {
            var context = ((HttpApplication)sender).Context;
            // The query string is not part of this path, and the comparison ignores case, so
            // "~/Token" is also handled.
            if (!string.Equals(context.Request.AppRelativeCurrentExecutionFilePath, "~/token", StringComparison.OrdinalIgnoreCase))
                return;

            var response = context.Response;
            response.ContentType = "application/json";
            response.Cache.SetCacheability(HttpCacheability.NoCache);

            // Any method other than POST is answered with 400 and unsupported_grant_type.
            if (context.Request.HttpMethod != "POST")
            {
                HataYaz(context, 400, "unsupported_grant_type", null);
                return;
            }

            // İstemci (HttpOps) gövdeyi form biçiminde yazar ama Content-Type'ı application/json gönderir: gövde her durumda form olarak okunur.
            NameValueCollection form;
            using (var okuyucu = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                form = HttpUtility.ParseQueryString(okuyucu.ReadToEnd());

            // Any other or missing grant type is rejected before the user lookup.
            if (form.Get("grant_type") != "password")
            {
                HataYaz(context, 400, "unsupported_grant_type", null);
                return;
            }

            string kullaniciAdi = form.Get("username");
            string sifre = form.Get("password");
            // An empty user name is rejected without a database lookup; a missing password is
            // compared as an empty string.
            if (string.IsNullOrEmpty(kullaniciAdi) || KullaniciBul(kullaniciAdi, sifre ?? "") == null)
            {
                HataYaz(context, 400, "invalid_grant", "The user name or password is incorrect.");
                return;
            }

            string token = YeniToken();
            // Each sign-in adds a new token, so one user can hold several valid tokens at once.
            tokenlar[token] = new TokenBilgisi { KullaniciAdi = kullaniciAdi, BitisZamani = DateTime.UtcNow.Add(tokenSuresi) };

            response.StatusCode = 200;
            // expires_in is 14 days in seconds minus one: 1,209,600 − 1 = 1,209,599.
            response.Write(JsonConvert.SerializeObject(new
            {
                access_token = token,
                token_type = "bearer",
                expires_in = (long)tokenSuresi.TotalSeconds - 1,
                userName = kullaniciAdi
            }));
            // Ends the request here, so no handler later in the pipeline runs for /token.
            context.ApplicationInstance.CompleteRequest();
        }

        private static VW_001_MMX_CLIENT KullaniciBul(string kullaniciAdi, string sifre)
        {
            // Returns the first row whose user name and password both equal the given values, or
            // null when none does.
            return new OBREVIK.View.BLL_VW_MMX_CLIENT().GetAll(x => x.SLSMAN_USERNAME == kullaniciAdi && x.SLSMAN_PASSWORD == sifre).FirstOrDefault();
        }

        /// <summary>
        /// Turns a valid bearer token into the request's user; without a valid token the request
        /// stays anonymous and [Authorize] decides what happens.
        /// </summary>
        private static void TokenDogrula(object sender, EventArgs e)
        {
            var context = ((HttpApplication)sender).Context;
            string baslik = context.Request.Headers.Get("Authorization");
            // A missing header or another scheme leaves the request untouched.
            if (string.IsNullOrEmpty(baslik) || !baslik.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
                return;

            string token = baslik.Substring("Bearer ".Length).Trim();
            TokenBilgisi bilgi;
            // An unknown token is ignored rather than answered with an error.
            if (!tokenlar.TryGetValue(token, out bilgi))
                return;
            // Expired tokens are removed only when they are presented again.
            if (bilgi.BitisZamani < DateTime.UtcNow)
            {
                tokenlar.TryRemove(token, out bilgi);
                return;
            }

            // The principal has no roles, so role-based [Authorize] checks do not pass for it.
            var principal = new GenericPrincipal(new GenericIdentity(bilgi.KullaniciAdi, "Bearer"), new string[0]);
            context.User = principal;
            // Set on both the HTTP context and the thread so code reading either sees the same
            // user.
            Thread.CurrentPrincipal = principal;
        }

        private static string YeniToken()
        {
            // 32 random bytes give 44 Base64 characters with one '=' padding; trimming it leaves
            // 43 URL-safe characters.
            var baytlar = new byte[32];
            using (var rng = RandomNumberGenerator.Create())
                rng.GetBytes(baytlar);
            return Convert.ToBase64String(baytlar).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        /// <summary>
        /// Writes an OAuth-style error body with the given status and ends the request;
        /// error_description is left out when it is null.
        /// </summary>
        private static void HataYaz(HttpContext context, int durum, string hata, string aciklama)
        {
            context.Response.StatusCode = durum;
            context.Response.Write(aciklama == null
                ? JsonConvert.SerializeObject(new { error = hata })
                : JsonConvert.SerializeObject(new { error = hata, error_description = aciklama }));
            context.ApplicationInstance.CompleteRequest();
        }
    }
}
