/*
 * Static helpers shared by the web pages: a tr-TR culture and date parsing, a packed integer time
 * format and its reverse, HTML and JavaScript snippet builders, query-string and session access,
 * and JSON REST calls. HttpPost and HttpGet send the shared bearer token and, on a 401, call
 * getAccessToken once to refresh it and repeat the request, with a per-thread flag stopping
 * further retries. Results come back as RestSonuc codes: 25 not yet set, 1 success, 2
 * unauthorized, 99 any other error. The nested classes keep values either in static fields, shared
 * by the whole process, or in the current user's session.
 */
using System;
using System.Text;
using System.IO;
using System.Globalization;
using System.Resources;
using MELVEREX;
using MELVEREX.Entities.Objects;
using System.Net;
namespace OBREVIK
{
    public static class Ortak
    {
        /// <summary>
        /// One repository instance, built when the class is first used, serves every caller.
        /// </summary>
        public static IRepository repository = new MELVEREX.Repository(new MELVEREX.Model.A_MODEL());
        /// <summary>
        /// Set by getAccessToken and read by every REST call that is given no token of its own; it
        /// is shared by all users and threads.
        /// </summary>
        public static string accessToken = "";
        /// <summary>
        /// Kept per thread, so a retry in one request does not block retries in another; it marks
        /// that a token refresh is already running on this call chain.
        /// </summary>
        [ThreadStatic]
        private static bool yenidenDeneniyor;
        public static void Refresh()
        {
            // Redirecting to the current URL reloads the page with a fresh GET, and
            // Response.Redirect with only a URL ends the current response.
            System.Web.HttpContext.Current.Response.Redirect(System.Web.HttpContext.Current.Request.Url.ToString());
        }

        #region Proje Kültürü

        private static CultureInfo yerelKultur;

        public static CultureInfo ProjeKulturu
        {
            get
            {
                // Created on first use and reused afterwards.
                if (yerelKultur == null)
                {
                    yerelKultur = new CultureInfo("tr-TR");
                }
                return yerelKultur;
            }
        }

        #endregion

        #region Sistem Mesajları

        private static string ErorMessage(string errorMessage)
        {
            // A fresh GUID without hyphens gives each alert box a unique id, which the button
            // passes to closeAlert so that only that box closes.
            string alertId = System.Guid.NewGuid().ToString("N");

            return "<DIV id=\"" + alertId + "\" style=\"width:350px;\" class=\"alertPosition\">" +
                "<table width=\"100%\"><tr>" +
                "<td widht=\"40%\" valign=\"top\"><img src=\"/App_Themes/CeDiyez/Images/ErrorCircle-48x48.png\" /></td>" +
                "<td widht=\"60%\" valign=\"top\">" + errorMessage + "</td></tr>" +
                "<tr><td colspan=\"2\" valign=\"top\" align=\"center\"><input type=\"button\" value=\" Tamam \" onclick=\"closeAlert('" + alertId + "');\" /></td></tr></table>" +
                "</div>";
        }
        private static string OKMessage(string okMessage)
        {
            // Same layout and id scheme as ErorMessage, with a different icon.
            string alertId = System.Guid.NewGuid().ToString("N");

            return "<DIV id=\"" + alertId + "\" style=\"width:350px;\" class=\"alertPosition\">" +
                "<table width=\"100%\"><tr>" +
                "<td widht=\"40%\" valign=\"top\"><img src=\"/App_Themes/CeDiyez/Images/OKShield-48x48.png\" /></td>" +
                "<td widht=\"60%\" valign=\"top\">" + okMessage + "</td></tr>" +
                "<tr><td colspan=\"2\" valign=\"top\" align=\"center\"><input type=\"button\" value=\" Tamam \" onclick=\"closeAlert('" + alertId + "');\" /></td></tr></table>" +
                "</div>";
        }

        #endregion


        #region Guid Fonksiyonları

        public static Guid GuidOlustur()
        {
            return System.Guid.NewGuid();
        }

        public static string GuidOlusturToString()
        {
            return System.Guid.NewGuid().ToString();
        }

        public static string GuidOlusturToString(string toStrParam)
        {
            // The format string goes straight to Guid.ToString; for example "N" gives 32 hex
            // digits without hyphens.
            return System.Guid.NewGuid().ToString(toStrParam);
        }

        #endregion

        #region Tarih ve Zaman Fonksiyonları

        public static DateTime TarihGetir()
        {
            return TarihGetir(DateTime.Now);
        }

        public static DateTime TarihGetir(DateTime tarih)
        {
            // Formatting and reparsing with tr-TR keeps the date and the time to whole seconds, so
            // fractions of a second are dropped.
            return DateTime.Parse(tarih.ToString(ProjeKulturu), ProjeKulturu);
        }

        public static int ZamanGetir(DateTime tarih)
        {
            // Packs the time into one int: hour in the top byte, minute in the next, second in the
            // third, low byte zero; 14:30:15 gives 14*16777216 + 30*65536 + 15*256 = 236850944.
            return tarih.Hour * 0x1000000 + tarih.Minute * 0x10000 + tarih.Second * 0x100;
        }

        public static DateTime LogoZamanGetir(DateTime tarih, int saat)
        {
            Decimal decTime = Decimal.Parse(saat.ToString());
            // Reverses ZamanGetir: 236850944 / 0x1000000 rounds to 14, the remainder 1969920 /
            // 0x10000 rounds to 30, and 3840 / 0x100 is 15. Rounding instead of truncating still
            // yields the exact parts for values packed by ZamanGetir, because the lower fields add
            // less than half a unit. The date comes from tarih, and the joined text is parsed with
            // the thread's current culture.
            return DateTime.Parse(tarih.ToShortDateString() + " " + Math.Round(decTime / 0x1000000, 0, MidpointRounding.ToEven).ToString() + ":" + Math.Round((decTime % 0x1000000) / 0x10000, 0, MidpointRounding.ToEven).ToString() + ":" + Math.Round((decTime % 0x10000) / 0x100, 0, MidpointRounding.ToEven).ToString());
        }

        public static string TarihYilGetir()
        {
            return DateTime.Now.Year.ToString();
        }

        public static string TarihYilGetir(String tarih)
        {
            // The text is parsed as tr-TR, so the day comes before the month.
            return DateTime.Parse(tarih, ProjeKulturu).Year.ToString();
        }

        public static string TarihAyGetir()
        {
            // The overloads without text use the local clock; results are plain numbers without
            // zero padding, such as "3" for the third month.
            return DateTime.Now.Month.ToString();
        }

        public static string TarihAyGetir(String tarih)
        {
            return DateTime.Parse(tarih, ProjeKulturu).Month.ToString();
        }

        public static string TarihGunGetir()
        {
            return DateTime.Now.Day.ToString();
        }

        public static string TarihGunGetir(String tarih)
        {
            return DateTime.Parse(tarih, ProjeKulturu).Day.ToString();
        }

        #endregion

        #region Ortak Yazılar

        public static string DetayGosterGetir()
        {
            return "Detaylar ...";
        }

        public static string SecinizGetir()
        {
            return "---";
        }

        public static int SecinizKoduGetir()
        {
            return 0;
        }

        public static string GosterilecekDegerYokGetir()
        {
            return "Gösterilecek Değer Bulunamadı";
        }

        public static string GosterilecekDataSourceYok()
        {
            return ("Bu liste hiç bir değer içermiyor...");
        }

        #endregion

        #region PopUp Penceresi

        public static string PopupWindowOlustur(String sayfaUri)
        {
            // Returns a complete script block that opens a 730 by 400 window as soon as it is
            // written into a page.
            return string.Format("<script type='text/javascript'>yenipencere=window.open(\"{0}\",null,\"width=730,height=400,top=100,left=200,scrollbars=1 \");</script>", sayfaUri);
        }

        public static string PopupWindowOlustur(String sayfaUri, string genislik)
        {
            // Returns javascript: URL text instead of a script block; the caller sets only the
            // width, and the height stays 400.
            return string.Format("javascript:var a = window.open(\"{0}\",null,\"width={1},height=400,top=100,left=200,scrollbars=1 \");", sayfaUri, genislik);
        }

        public static string PopupWindowOlustur(String sayfaUri, string genislik, string yukseklik)
        {
            return string.Format("javascript:var a = window.open(\"{0}\",null,\"width={1},height={2},top=100,left=200,scrollbars=1 \");", sayfaUri, genislik, yukseklik);
        }

        public static void OpenPopUp(System.Web.UI.WebControls.WebControl opener, string PagePath)
        {
            string strScript = "window.open('" + PagePath + "')";
            // The script runs when the given control is clicked in the browser; PagePath is placed
            // inside single quotes unchanged.
            opener.Attributes.Add("onClick", strScript);
        }

        #endregion

        #region Onay Mesajı

        public static string ClientClickMesajiOlustur(string mesaj)
        {
            // Returning the confirm result lets a cancelled prompt stop the click, the usual way
            // an OnClientClick handler blocks a postback.
            return string.Format("return confirm('{0}');", mesaj);
        }

        public static string ClientClickMesajiOlustur(string mesaj, bool returnValue)
        {
            // bool.ToString gives "True" or "False", so the text is lowered to the JavaScript
            // literals true and false.
            return string.Format("alert('{0}'); return {1};", mesaj, returnValue.ToString().ToLower());
        }

        public static string LinkClientClickMesajiOlustur(string mesaj)
        {
            return string.Format("javascript:alert('{0}');", mesaj);
        }

        #endregion

        #region Query String ()

        public static string QueryStringGetir(string ifade)
        {
            string queryString = System.Web.HttpContext.Current.Request.QueryString[ifade];
            // A missing parameter and an empty one both come back as null, so callers need to
            // check only for null.
            if (queryString == null || queryString.Equals(""))
            {
                return null;
            }
            else
            {
                return queryString;
            }
        }

        #endregion

        #region Yönlendirme

        public static void Sayfayayonlendir(string url)
        {
            // Response.Redirect with only a URL ends the current response, so page code after this
            // call does not run.
            System.Web.HttpContext.Current.Response.Redirect(url);
        }

        #endregion

        public static RestSonuc HttpPost(string url, string param, string token = "")
        {

            RestSonuc restSonuc = new RestSonuc();
            // 25 marks a result that no path has set yet; every path below overwrites it.
            restSonuc.Sonuc = 25; // Oluşturulmadı
            try
            {
                HttpWebRequest req = WebRequest.Create(url) as HttpWebRequest;
                req.Method = "POST";
                req.ContentType = "application/json";
                req.Accept = "application/json";
                // An explicit token wins; an empty or null one falls back to the shared
                // accessToken.
                req.Headers.Add("Authorization", "Bearer " + (string.IsNullOrEmpty(token) ? accessToken : token));
                // Timeout is in milliseconds, so int.MaxValue lets the request wait about 24.8
                // days.
                req.Timeout = int.MaxValue;
                byte[] dataBytes = System.Text.Encoding.UTF8.GetBytes(param.ToString());
                // ContentLength is the UTF-8 byte count, not the character count; "ş" counts as
                // two bytes.
                req.ContentLength = dataBytes.Length;
                // This sets TLS 1.2 for the whole process, and it has to happen before the request
                // stream opens the connection.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                using (var stream = req.GetRequestStream())
                {
                    stream.Write(dataBytes, 0, dataBytes.Length);
                }
                using (HttpWebResponse resp = req.GetResponse() as HttpWebResponse)
                {
                    StreamReader reader = new StreamReader(resp.GetResponseStream());
                    // On success the response body is in SonucMesaji; error bodies go to
                    // SonucObject instead.
                    restSonuc.SonucMesaji = reader.ReadToEnd();
                    restSonuc.Sonuc = 1; // Sonuc Başarılı.
                }
            }
            catch (WebException ex)
            {
                restSonuc.Sonuc = 99; // Hata
                // A WebException without a response, such as a name lookup, connection or timeout
                // failure, leaves resp null.
                HttpWebResponse resp = (HttpWebResponse)ex.Response;
                if (resp != null)
                {
                    if (resp.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        restSonuc.Sonuc = 2; // Yetki Verilen Servislerden Değil.
                        // Only the outermost call retries: the flag makes a second 401 inside the
                        // repeated call return code 2 instead of looping.
                        if (!yenidenDeneniyor)
                        {
                            yenidenDeneniyor = true;
                            try
                            {
                                // The request is repeated only if a non-empty token came back. The
                                // repeat passes no token argument, so it sends the newly stored
                                // accessToken. If the refresh fails, the result stays 2.
                                if (!string.IsNullOrEmpty(getAccessToken(BaseRepository.sistemAyarlari.REST_SERVIS_AYARLARI.SERVIS_ADRESI + "/api/v1/token", BaseRepository.sistemAyarlari.REST_SERVIS_AYARLARI.LOGO_KULLANICI_ADI, BaseRepository.sistemAyarlari.REST_SERVIS_AYARLARI.LOGO_SIFRE, BaseRepository.firmaConfig.FirmaNo)))
                                    restSonuc = HttpPost(url, param);
                            }
                            finally
                            {
                                // Reset in finally, so a later request on this thread can retry
                                // again even if the refresh throws.
                                yenidenDeneniyor = false;
                            }
                        }
                    }
                    else
                    {
                        // For any other HTTP status the server's error body is kept as text.
                        string responseText = new StreamReader(resp.GetResponseStream()).ReadToEnd();

                        restSonuc.Sonuc = 99; // Hata
                        restSonuc.SonucObject = responseText;
                    }
                }
                else
                {
                    restSonuc.SonucObject = ex;
                }
            }
            catch (Exception ex)
            {
                // Non-web failures, such as a null url or param, keep the message and the
                // exception with code 99.
                restSonuc.SonucMesaji = ex.Message.ToString();
                restSonuc.SonucObject = ex;
                restSonuc.Sonuc = 99;
            }
            return restSonuc;
        }

        public static bool MailGonder(string alici, string baslik, string icerik)
        {
            // Sending uses the mail settings from BaseRepository.sistemAyarlari, and the result is
            // whatever ZENLIB.Mail.Send returns.
            return new ZENLIB.Mail().Send(BaseRepository.sistemAyarlari.YANDEX_MAIL, BaseRepository.sistemAyarlari.YANDEX_MAIL_SIFRE, alici, BaseRepository.sistemAyarlari.SMTP_PORT, false, true, BaseRepository.sistemAyarlari.SMTP_ADRES, baslik, icerik);
        }

        public static RestSonuc HttpGet(string url)
        {

            RestSonuc restSonuc = new RestSonuc();
            restSonuc.Sonuc = 25; // Oluşturulmadı
            try
            {
                HttpWebRequest req = WebRequest.Create(url) as HttpWebRequest;
                req.Method = "GET";
                req.ContentType = "application/json";
                req.Accept = "application/json";
                // Unlike HttpPost there is no token parameter; the shared accessToken is always
                // sent.
                req.Headers.Add("Authorization", "Bearer  " + accessToken);
                req.Timeout = int.MaxValue;
                using (HttpWebResponse resp = req.GetResponse() as HttpWebResponse)
                {
                    StreamReader reader = new StreamReader(resp.GetResponseStream());
                    restSonuc.SonucMesaji = reader.ReadToEnd();
                    restSonuc.Sonuc = 1; // Sonuc Başarılı.
                }
            }
            catch (WebException ex)
            {
                restSonuc.Sonuc = 99; // Hata
                HttpWebResponse resp = (HttpWebResponse)ex.Response;
                if (resp != null)
                {
                    if (resp.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        restSonuc.Sonuc = 2; // Yetki Verilen Servislerden Değil.
                        // Same single-retry rule as HttpPost: refresh once, then repeat this GET
                        // only if a token came back.
                        if (!yenidenDeneniyor)
                        {
                            yenidenDeneniyor = true;
                            try
                            {
                                if (!string.IsNullOrEmpty(getAccessToken(BaseRepository.sistemAyarlari.REST_SERVIS_AYARLARI.SERVIS_ADRESI + "/api/v1/token", BaseRepository.sistemAyarlari.REST_SERVIS_AYARLARI.LOGO_KULLANICI_ADI, BaseRepository.sistemAyarlari.REST_SERVIS_AYARLARI.LOGO_SIFRE, BaseRepository.firmaConfig.FirmaNo)))
                                    restSonuc = HttpGet(url);
                            }
                            finally
                            {
                                yenidenDeneniyor = false;
                            }
                        }
                    }
                    else
                    {
                        string responseText = new StreamReader(resp.GetResponseStream()).ReadToEnd();

                        restSonuc.Sonuc = 99; // Hata
                        restSonuc.SonucObject = responseText;
                    }
                }
                else
                {
                    restSonuc.SonucObject = ex;
                }
            }
            catch (Exception ex)
            {
                restSonuc.SonucMesaji = ex.Message.ToString();
                restSonuc.SonucObject = ex;
                restSonuc.Sonuc = 99;
            }
            return restSonuc;
        }

        public static string getAccessToken(string url, string userName, string password, string firmNr)
        {
            try
            {
                HttpWebRequest req = WebRequest.Create(url) as HttpWebRequest;
                req.Method = "POST";
                req.ContentType = "application/json";
                req.Accept = "application/json";
                // Client credentials go in a Basic header as Base64 of "clientId:clientSecret".
                req.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(BaseRepository.clientId + ":" + BaseRepository.clientSecret)));

                // The body carries the user name, firm number and password as key=value pairs
                // joined by "&"; the values are inserted without URL encoding.
                byte[] dataBytes = Encoding.UTF8.GetBytes("grant_type=password&username=" + userName + "&" + "firmno=" + firmNr + "&" + "password=" + password);
                req.ContentLength = dataBytes.Length;

                using (var stream = req.GetRequestStream())
                {
                    stream.Write(dataBytes, 0, dataBytes.Length);
                }
                string strResult = null;
                using (HttpWebResponse resp = req.GetResponse() as HttpWebResponse)
                {
                    strResult = new StreamReader(resp.GetResponseStream()).ReadToEnd();
                }
                // The JSON reply is read dynamically, and its access_token field becomes the
                // shared token for every later call.
                dynamic result = Newtonsoft.Json.JsonConvert.DeserializeObject<dynamic>(strResult);
                accessToken = result.access_token;
            }
            catch (Exception)
            {
                // Any failure, including a non-success status or unreadable JSON, returns an empty
                // string and leaves accessToken as it was; callers treat empty as no token.
                return string.Empty;
            }
            return accessToken;
        }

        /// <summary>
        /// These values live in static fields, so one copy is shared by every user and request in
        /// the process, unlike the session-backed classes below.
        /// </summary>
        public class Sabitler
        {
            static string kullaniciAdi = null;
            public static string KullaniciAdi
            {
                get { return kullaniciAdi; }
                set { kullaniciAdi = value; }
            }

            static string kullanicilar = null;
            public static string Kullanicilar
            {
                get { return kullanicilar; }
                set { kullanicilar = value; }
            }

            static int haftaNo;
            public static int HaftaNo
            {
                get { return haftaNo; }
                set { haftaNo = value; }
            }

            static string kartSeri;
            public static string KartSeri
            {
                get { return kartSeri; }
                set { kartSeri = value; }
            }

            static string kartNo;
            public static string KartNo
            {
                get { return kartNo; }
                set { kartNo = value; }
            }

            public class Personeller
            {
                static int personelTurKodu;
                public static int PersonelTurKodu
                {
                    get { return personelTurKodu; }
                    set { personelTurKodu = value; }
                }
            }
        }

        public class Proje
        {
            public class Dil
            {
                static string kultur = "";
                //Projeye giriş yapsın veya yapmasın yine de Kültürü almaya çalışıyoruz
                public static string KulturID
                {
                    get
                    {
                        // When nothing has been set, the name of the current thread's culture is
                        // returned.
                        if (kultur == string.Empty)
                            return CultureInfo.CurrentCulture.Name;
                        else
                            return kultur;
                    }

                    set
                    {
                        kultur = value;
                        // The setter also writes the value into the current user's session, so it
                        // needs an active HTTP session.
                        Ortak.Sessions.ProjeKulturu = value;
                    }
                }
            }
        }

        public class Aktarmalar
        {
            /// <summary>
            /// Each property is stored in the user's session. The getters parse the stored value's
            /// text, so a missing key throws a NullReferenceException and non-numeric text throws a
            /// FormatException.
            /// </summary>
            public static long CatID { get { return long.Parse(Sessions.Getir("CatID").ToString()); } set { Sessions.Ekle("CatID", value); } }
            public static long UserID { get { return long.Parse(Sessions.Getir("UserID").ToString()); } set { Sessions.Ekle("UserID", value); } }
            public static long MessageID { get { return long.Parse(Sessions.Getir("MessageID").ToString()); } set { Sessions.Ekle("MessageID", value); } }
            public static int TabID { get { return int.Parse(Sessions.Getir("TabID").ToString()); } set { Sessions.Ekle("TabID", value); } }
            public static string Pass { get { return Sessions.Getir("Pass").ToString(); } set { Sessions.Ekle("Pass", value); } }
        }

        public class Sessions
        {
            public static object Getir(string SessionName)
            {
                // Returns null when the key is absent.
                return (System.Web.HttpContext.Current.Session[SessionName]);
            }
            public static void Ekle(string SessionName, object value)
            {
                System.Web.HttpContext.Current.Session[SessionName] = value;
            }

            public static string KullaniciAdi
            {
                // Throws when the key is not in the session, because ToString is called on null;
                // ProjeKulturu below behaves the same way.
                get { return Getir("KullaniciAdi").ToString(); }
                set { Ekle("KullaniciAdi", value); }
            }

            public static bool Giris
            {
                get
                {
                    // A missing entry counts as false.
                    if (Getir("Giris") == null)
                        return false;
                    else
                        return (bool)Getir("Giris");
                }
                set { Ekle("Giris", value); }
            }

            public static string ProjeKulturu
            {
                get { return Getir("ProjeKulturu").ToString(); }
                set { Ekle("ProjeKulturu", value); }
            }
        }
    }
}
