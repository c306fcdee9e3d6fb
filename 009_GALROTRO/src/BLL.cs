/*
 * Makes every page carry a "cType" culture code in its query string and applies that culture to
 * the request thread. It also provides shared helpers for dates, client-side script strings and
 * popups, plus typed accessors over application-wide state. When a request arrives without
 * "cType", BasePage.InitializeCulture redirects to the same path with the code added, so the
 * culture is set again from the URL on the next request. BaseMasterPage.DilDegistir swaps that
 * code and redirects, and Ortak.Proje.Dil.KulturID keeps the chosen code in Ortak.Sessions.
 * Sessions, Aktarmalar and BetterSession read and write HttpContext.Current.Application, so every
 * user and request shares their values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using System.Globalization;
using System.Threading;
using OBVOTIX;
using OBVOTIX.Model;

namespace GALROTRO
{

    #region BasePage

    //QueryString nesnesinin key value şeklinde dönüş yapması için kullanılıyor
    public class QString
    {
        /// <summary>
        /// CTypeKontrol and DilDegistir join Key and Value as "Key=Value" text exactly as stored,
        /// with no encoding applied.
        /// </summary>
        public string Key { get; set; }
        public string Value { get; set; }
    }
    //nereden türetmişsek ihtiyaca göre nesne üretelim :)
    public class BasePage : System.Web.UI.Page
    {
        /// <summary>
        /// Compares case-insensitively by upper-casing both sides, so "CTYPE" matches "cType". Null
        /// entries are skipped; a value-only query parameter such as "?abc" shows up as a null key
        /// in AllKeys. kelam itself must not be null, because ToUpper is called on it.
        /// </summary>
        private bool DizideVarmi(string[] dizi, string kelam)
        {
            foreach (string i in dizi)
            {
                if (i != null)
                {
                    if (i.ToUpper().Equals(kelam.ToUpper()))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// If the culture name is rejected, it returns early and leaves KulturID and both thread
        /// cultures as they were. Otherwise it stores the name through KulturID, whose setter also
        /// writes Sessions.ProjeKulturu, and sets formatting and resource culture for the current
        /// request thread only.
        /// </summary>
        private void ApplicationCultureDegistir(string kultur)
        {
            CultureInfo yeniKultur;
            // Only the CultureInfo construction is guarded, so an unknown name can never reach the
            // assignments below.
            try
            {
                yeniKultur = new CultureInfo(kultur);
            }
            catch (ArgumentException)
            {
                return;
            }
            Ortak.Proje.Dil.KulturID = kultur;
            Thread.CurrentThread.CurrentCulture = yeniKultur;
            Thread.CurrentThread.CurrentUICulture = yeniKultur;
        }

        /// <summary>
        /// With no cType key in any casing, it redirects to the same path with cType placed first
        /// and the existing parameters kept in order. Example: /Page.aspx?id=5 while KulturID is
        /// "tr-TR" redirects to /Page.aspx?cType=tr-TR&amp;id=5. With cType present, it only
        /// applies that value.
        /// </summary>
        private void CTypeKontrol()
        {
            var queryStringList = new List<QString>();


            var localQueryString = Request.QueryString.AllKeys;

            if (!DizideVarmi(localQueryString, "cType"))
            {
                // KulturID falls back to the current thread culture's name when no culture has
                // been stored yet.
                string kulturString = Ortak.Proje.Dil.KulturID;

                queryStringList.Add(new QString { Key = "cType", Value = kulturString });

                // This updates the stored culture before redirecting; the redirected request then
                // sets it again from the cType value in its URL.
                ApplicationCultureDegistir(kulturString);

                foreach (var key in localQueryString)
                    queryStringList.Add(new QString { Key = key, Value = Request.QueryString[key] });

                // Only the path is kept; the host and the old query are rebuilt below.
                var a = Request.Url.AbsolutePath; //örnek : HayvanBilgileri.aspx

                StringBuilder q = new StringBuilder();
                foreach (var item in queryStringList)
                {
                    q.Append(String.Format("{0}={1}&", item.Key, item.Value));
                }

                // Removes the trailing "&". The builder is never empty here, because cType was
                // always added first.
                var qs = q.ToString().Substring(0, q.ToString().Length - 1);
                qs = a + "?" + qs;
                // Response.Redirect(string) ends the response, so base.InitializeCulture is not
                // reached on this branch.
                Response.Redirect(qs);
            }
            else
            {
                // An unrecognised cType value keeps the previous culture and is left in the URL
                // unchanged, without another redirect.
                ApplicationCultureDegistir(Request.QueryString["cType"]);
            }
        }

        /// <summary>
        /// ASP.NET calls InitializeCulture early in the page lifecycle, so the thread culture is in
        /// place before controls and resources are processed.
        /// </summary>
        protected override void InitializeCulture()
        {
            CTypeKontrol();
            base.InitializeCulture();
            
        }
    }

    //özel nesneler tanımlayıp buradn türetiriz sonra hepsi bu sınıfı kullansın evet 
    public class BaseMemberPage : BasePage
    {
        /// <summary>
        /// Only defers to the base, so member pages inherit BasePage's culture handling unchanged.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
        }
    }

    public class BaseAdminPage : BasePage
    {
        /// <summary>
        /// Only defers to the base, so admin pages inherit BasePage's culture handling unchanged.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
        }
    }
    #endregion

    #region BaseMasterPage

    public class BaseMasterPage : System.Web.UI.MasterPage
    {
        /// <summary>
        /// Redirects to the current path with cType set to dilKodu and every other parameter kept
        /// in order. If cType is absent, it is added first. Example:
        /// /RuhsatAra.aspx?cType=tr-TR&amp;q=1 with "en-US" becomes ?cType=en-US&amp;q=1. It does
        /// not set the thread culture itself; a target page derived from BasePage applies the new
        /// code in its InitializeCulture.
        /// </summary>
        protected void DilDegistir(string dilKodu)
        {
            var queryStringList = new List<QString>();


            var localQueryString = HttpContext.Current.Request.QueryString.AllKeys;
            // Array.IndexOf and the key comparison below are case-sensitive, unlike DizideVarmi in
            // BasePage.
            if ((Array.IndexOf(localQueryString, "cType") <= -1))
                queryStringList.Add(new QString { Key = "cType", Value = dilKodu });

            foreach (var key in localQueryString)
            {
                if (key == "cType")
                {
                    queryStringList.Add(new QString { Key = key, Value = dilKodu });
                }
                else
                    queryStringList.Add(new QString { Key = key, Value = HttpContext.Current.Request.QueryString[key] });
            }

            var a = HttpContext.Current.Request.Url.AbsolutePath; //örnek : RuhsatAra.aspx

            StringBuilder q = new StringBuilder();
            foreach (var item in queryStringList)
            {
                q.Append(String.Format("{0}={1}&", item.Key, item.Value));
            }

            // The list holds at least one pair, either the added cType or an existing key, so
            // removing the last "&" is always possible.
            var qs = q.ToString().Substring(0, q.ToString().Length - 1);
            qs = a + "?" + qs;
            HttpContext.Current.Response.Redirect(qs);
        }
    }

    #endregion

    public static class Ortak
    {


        #region diğer ortak kodlarım buraya tahskis edilebilir :)
        /// <summary>
        /// Redirects to the full current URL, query included, which makes the browser issue a fresh
        /// GET for the same page.
        /// </summary>
        public static void Refresh()
        {
            HttpContext.Current.Response.Redirect(HttpContext.Current.Request.Url.ToString());
        }
        /// <summary>
        /// The tr-TR culture is created on first use and cached in a static field shared by all
        /// requests.
        /// </summary>
        static System.Globalization.CultureInfo yerelKultur;

        public static System.Globalization.CultureInfo ProjeKulturu
        {
            get
            {
                if (yerelKultur == null)
                {
                    yerelKultur = new System.Globalization.CultureInfo("tr-TR");
                }

                return yerelKultur;
            }
        }

        /// <summary>
        /// Kullanıcıya gösterilecek hata mesaj pop-upı oluşturulur.
        /// </summary>
        /// <param name="errorMessage">Oluşacak hata mesajı</param>
        /// <returns></returns>
        private static string ErorMessage(string errorMessage)
        {
            // The 32-hex-digit "N" GUID gives the popup a unique element id, and the Tamam button
            // passes it to closeAlert so that only this popup closes. errorMessage is concatenated
            // into the HTML as given.
            string key = Guid.NewGuid().ToString("N");

            string errorMessagePopUp = "<DIV id=\"" + key + "\" style=\"width:350px;\" class=\"alertPosition\">";
            errorMessagePopUp += "<table width=\"100%\"><tr>";
            errorMessagePopUp += "<td widht=\"40%\" valign=\"top\"><img src=\"/App_Themes/CeDiyez/Images/ErrorCircle-48x48.png\" /></td>";
            errorMessagePopUp += "<td widht=\"60%\" valign=\"top\">" + errorMessage + "</td></tr>";
            errorMessagePopUp += "<tr><td colspan=\"2\" valign=\"top\" align=\"center\"><input type=\"button\" value=\" Tamam \" onclick=\"closeAlert('" + key + "');\" /></td></tr></table>";
            errorMessagePopUp += "</div>";

            return errorMessagePopUp;
        }

        /// <summary>
        /// Kullanıcıya gösterilecek Ok mesaj popupı oluşturulur.
        /// </summary>
        /// <param name="okMessage">Oluşacak ok mesajı</param>
        /// <returns></returns>
        private static string OKMessage(string okMessage)
        {
            // Builds the same markup as ErorMessage with a different icon; the fresh GUID again
            // ties the button to its own div.
            string key = Guid.NewGuid().ToString("N");

            string okMessagePopUp = "<DIV id=\"" + key + "\" style=\"width:350px;\" class=\"alertPosition\">";
            okMessagePopUp += "<table width=\"100%\"><tr>";
            okMessagePopUp += "<td widht=\"40%\" valign=\"top\"><img src=\"/App_Themes/CeDiyez/Images/OKShield-48x48.png\" /></td>";
            okMessagePopUp += "<td widht=\"60%\" valign=\"top\">" + okMessage + "</td></tr>";
            okMessagePopUp += "<tr><td colspan=\"2\" valign=\"top\" align=\"center\"><input type=\"button\" value=\" Tamam \" onclick=\"closeAlert('" + key + "');\" /></td></tr></table>";
            okMessagePopUp += "</div>";

            return okMessagePopUp;
        }

        /// <summary>
        /// Yeni bir Guid oluşturulur.
        /// </summary>
        /// <returns>Guid tipinde deger döner.</returns>
        public static Guid GuidOlustur()
        {
            return Guid.NewGuid();
        }

        /// <summary>
        /// Yeni bir Guid oluşturulur.
        /// </summary>
        /// <returns>String tipinde deger döner.</returns>
        public static string GuidOlusturToString()
        {
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Belli bir formatta ToString işlemi yapılır.
        /// </summary>
        /// <param name="toStrParam">ToString() metoduna Parametre olarak gönderilcek deger</param>
        /// <returns>String tipinde deger döner.</returns>
        public static string GuidOlusturToString(string toStrParam)
        {
            // toStrParam must be a Guid format specifier such as "N", "D", "B", "P" or "X"; any
            // other value makes ToString throw FormatException.
            return Guid.NewGuid().ToString(toStrParam);
        }

        /// <summary>
        /// O anki tarix/date mapler
        /// </summary>
        /// <returns></returns>
        public static DateTime TarihGetir()
        {
            // Uses the local clock and passes it through the same tr-TR text round trip as the
            // overload below.
            return TarihGetir(DateTime.Now);
        }

        /// <summary>
        /// Gönderilen tarih/date DateTime tipine çevirir
        /// </summary>
        /// <param name="tarih"></param>
        /// <returns></returns>
        public static DateTime TarihGetir(DateTime tarih)
        {
            // Formats with the tr-TR general pattern and parses the text back. Because that
            // pattern stops at whole seconds, 12:30:45.678 comes back as 12:30:45, and the
            // result's Kind is Unspecified.
            return DateTime.Parse(tarih.ToString(ProjeKulturu), ProjeKulturu);
        }

        /// <summary>
        /// O anki tarihin yılını geri döndürür.
        /// </summary>
        /// <returns>string</returns>
        public static string TarihYilGetir()
        {
            // Uses the local clock and the integer's default formatting; ProjeKulturu is not
            // involved.
            return DateTime.Now.Year.ToString();
        }

        /// <summary>
        /// Gönderilen tarihin yılını geri döndürür
        /// </summary>
        /// <returns>string</returns>
        public static string TarihYilGetir(string tarih)
        {
            // Parsing uses tr-TR rules, where the day comes before the month; text that cannot be
            // parsed throws FormatException.
            return DateTime.Parse(tarih, ProjeKulturu).Year.ToString();
        }

        /// <summary>
        /// O anki tarihin ayını geri döndürür.
        /// </summary>
        /// <returns>string</returns>
        public static string TarihAyGetir()
        {
            return DateTime.Now.Month.ToString();
        }

        /// <summary>
        /// Gönderilen tarihin ayını geri döndürür
        /// </summary>
        /// <returns>string</returns>
        public static string TarihAyGetir(string tarih)
        {
            // Parsing uses tr-TR rules, so in day.month.year input the middle field becomes the
            // month.
            return DateTime.Parse(tarih, ProjeKulturu).Month.ToString();
        }

        /// <summary>
        /// O anki tarihin gününü geri döndürür.
        /// </summary>
        /// <returns>string</returns>
        public static string TarihGunGetir()
        {
            return DateTime.Now.Day.ToString();
        }

        /// <summary>
        /// Gönderilen tarihin gününü geri döndürür.
        /// </summary>
        /// <returns>string</returns>
        public static string TarihGunGetir(string tarih)
        {
            // Parsing uses tr-TR rules, so in day.month.year input the first field becomes the
            // day.
            return DateTime.Parse(tarih, ProjeKulturu).Day.ToString();
        }

        /// <summary>
        /// "Detaylar" yazısı geri döndürür.
        /// </summary>
        /// <returns>string</returns>
        public static string DetayGosterGetir()
        {
            return "Detaylar" + " ...";
        }

        /// <summary>
        /// "Seçiniz" geri döndürür.
        /// </summary>
        /// <returns>string</returns>
        public static string SecinizGetir()
        {
            // Returns "---", not the word named in the summary; SecinizKoduGetir supplies the
            // numeric 0.
            return "---";
        }

        /// <summary>
        /// 0 rakamını geri döndürür.
        /// </summary>
        /// <returns>int</returns>
        public static int SecinizKoduGetir()
        {
            return 0;
        }

        /// <summary>
        /// "Gösterilecek Değer Yok" geri döndürür.
        /// </summary>
        /// <returns>string</returns>
        public static string GosterilecekDegerYokGetir()
        {
            return "Gösterilecek Değer Bulunamadı";
        }

        /// <summary>
        /// "Gösterilecek Liste Yok" geri döndürür.
        /// </summary>
        /// <returns>string</returns>
        public static string GosterilecekDataSourceYok()
        {
            return "Bu liste hiç bir değer içermiyor...";
        }

        /// <summary>
        /// Tıklanınca açılacak pop-up formu oluşturur.
        /// </summary>
        /// <param name="sayfaUri">Popup'a gidecek Linkleme sayfasının yolu</param>
        /// <returns></returns>
        public static string PopupWindowOlustur(string sayfaUri)
        {
            // Returns a complete script block, which opens a 730x400 window as soon as the browser
            // renders it. The window object goes into the global variable yenipencere.
            return String.Format("<script type='text/javascript'>yenipencere=window.open(\"{0}\",null,\"width=730,height=400,top=100,left=200,scrollbars=1 \");</script>", sayfaUri);
        }

        /// <summary>
        /// Tıklanınca açılacak pop-up formu oluşturur.
        /// </summary>
        /// <param name="sayfaUri">Popup'a gidecek Linkleme sayfasının yolu</param>
        /// <param name="genislik">Pencere Genişlik</param>
        /// <returns></returns>
        public static string PopupWindowOlustur(string sayfaUri, string genislik)
        {
            // Returns a "javascript:" URL, not a script block, so it fits an href or a click
            // handler; the height stays fixed at 400. genislik is inserted as text.
            return String.Format("javascript:var a = window.open(\"{0}\",null,\"width={1},height=400,top=100,left=200,scrollbars=1 \");", sayfaUri, genislik);
        }

        /// <summary>
        /// Tıklanınca açılacak pop-up formu oluşturur.
        /// </summary>
        /// <param name="sayfaUri">Popup'a gidecek Linkleme sayfasının yolu</param>
        /// <param name="genislik">Pencere Genişlik</param>
        /// <param name="yukseklik">Pencere Yukseklik</param>
        /// <returns></returns>
        public static string PopupWindowOlustur(string sayfaUri, string genislik, string yukseklik)
        {
            // Both sizes are inserted as text, so values such as "800" produce
            // width=800,height=... directly.
            return String.Format("javascript:var a = window.open(\"{0}\",null,\"width={1},height={2},top=100,left=200,scrollbars=1 \");", sayfaUri, genislik, yukseklik);
        }

        /// <summary>
        /// Link butonlardaki popup'lama işini hallediyor
        /// </summary>
        /// <param name="opener"></param>
        /// <param name="PagePath"></param>
        public static void OpenPopUp(WebControl opener, string PagePath)
        {
            // Sets the control's client onClick attribute; PagePath is placed inside single quotes
            // of window.open.
            string script = "window.open('" + PagePath + "')";
            opener.Attributes.Add("onClick", script);
        }

        /// <summary>
        /// "return confirm('" + mesaj + "')" string dönüşüm yapıyoe
        /// </summary>
        /// <param name="mesaj"></param>
        /// <returns></returns>
        public static string ClientClickMesajiOlustur(string mesaj)
        {
            // Meant for a client click handler: returning the confirm result cancels the click
            // when the user declines the dialog.
            return String.Format("return confirm('{0}');", mesaj);
        }

        /// <summary>
        /// "alert('" + mesaj + "')" string dönüşüm yapıyor
        /// </summary>
        /// <param name="mesaj"></param>
        /// <returns></returns>
        public static string ClientClickMesajiOlustur(string mesaj, bool returnValue)
        {
            // bool.ToString gives "True" or "False", and ToLower turns that into the "true" or
            // "false" JavaScript expects; for example, false yields "alert('x'); return false;".
            return String.Format("alert('{0}'); return {1};", mesaj, returnValue.ToString().ToLower());
        }

        /// <summary>
        /// Link butonlardaki popup'lama için kullanılıyor.
        /// </summary>
        /// <param name="mesaj">Mesaj göstericek</param>
        public static string LinkClientClickMesajiOlustur(string mesaj)
        {
            // The "javascript:" prefix lets the result be used as a link's href.
            return String.Format("javascript:alert('{0}');", mesaj);
        }

        /// <summary>
        /// QueryString dan sonra gönderilen ifadeye göre gelen QueryString'in Valuesunu geri dödürür.
        /// </summary>
        /// <param name="ifade"></param>
        public static string QueryStringGetir(string ifade)
        {
            // A missing key and an empty value both come back as null, so callers only need a null
            // check.
            var q = HttpContext.Current.Request.QueryString[ifade];
            if (string.IsNullOrEmpty(q))
                return null;

            return q;
        }

        /// <summary>
        /// Sayfayı set edilen URL'ye set eder
        /// </summary>
        /// <param name="url"></param>
        public static void Sayfayayonlendir(string url)
        {
            HttpContext.Current.Response.Redirect(url);
        }

        #endregion

        /// <summary>
        /// Each member is a static field, so its value is shared by every request and user in the
        /// application domain.
        /// </summary>
        public class Sabitler
        {
            private static string kullaniciAdi;
            public static string KullaniciAdi
            {
                get { return kullaniciAdi; }
                set { kullaniciAdi = value; }
            }

            private static string kullanicilar;
            public static string Kullanicilar
            {
                get { return kullanicilar; }
                set { kullanicilar = value; }
            }

            public class Personeller
            {
                private static int personelTurKodu;
                public static int PersonelTurKodu
                {
                    get { return personelTurKodu; }
                    set { personelTurKodu = value; }
                }
            }

            private static int haftaNo;
            public static int HaftaNo
            {
                get { return haftaNo; }
                set { haftaNo = value; }
            }

            private static string kartSeri;
            public static string KartSeri
            {
                get { return kartSeri; }
                set { kartSeri = value; }
            }

            private static string kartNo;
            public static string KartNo
            {
                get { return kartNo; }
                set { kartNo = value; }
            }
        }

        public class Proje
        {
            public class Dil
            {
                /// <summary>
                /// The empty string means "not set". The getter then reports the current thread
                /// culture's name. Setting null makes the getter return null, because null is not
                /// equal to the empty string.
                /// </summary>
                private static string kultur = "";
                public static string KulturID
                {
                    get
                    {
                        if (kultur == string.Empty)
                            return CultureInfo.CurrentCulture.Name;

                        return kultur;
                    }
                    set
                    {
                        // Also copies the value into Sessions.ProjeKulturu, whose getter throws
                        // until this setter has run at least once.
                        kultur = value;
                        Sessions.ProjeKulturu = value;
                    }
                }
            }
        }

        /// <summary>
        /// Session güvenlisines takılmadan servisleri çalıştırabilmek için oluşturulmuştur.
        /// </summary>
        public class Aktarmalar
        {
            /// <summary>
            /// Typed wrappers over Sessions. Each getter converts the stored object to text and
            /// parses it, so a key never set throws NullReferenceException and non-numeric text
            /// throws FormatException.
            /// </summary>
            public static long CatID
            {
                get { return long.Parse(Sessions.Getir("CatID").ToString()); }
                set { Sessions.Ekle("CatID", value); }
            }
            public static long UserID
            {
                get { return long.Parse(Sessions.Getir("UserID").ToString()); }
                set { Sessions.Ekle("UserID", value); }
            }
            public static long MessageID
            {
                get { return long.Parse(Sessions.Getir("MessageID").ToString()); }
                set { Sessions.Ekle("MessageID", value); }
            }

            public static int TabID
            {
                get { return int.Parse(Sessions.Getir("TabID").ToString()); }
                set { Sessions.Ekle("TabID", value); }
            }
            public static string Pass
            {
                // Returns the stored object's text; it throws NullReferenceException if the key
                // was never set.
                get { return Sessions.Getir("Pass").ToString(); }
                set { Sessions.Ekle("Pass", value); }
            }
        }

        /// <summary>
        /// Session muhabbetleri
        /// </summary>
        public class Sessions
        {
            /// <summary>
            /// Reads HttpContext.Current.Application, the application-wide store, not the per-user
            /// Session; a missing key returns null.
            /// </summary>
            public static object Getir(string SessionName)
            {
                return HttpContext.Current.Application[SessionName];
            }

            /// <summary>
            /// Overwrites any value already stored under the same name.
            /// </summary>
            public static void Ekle(string SessionName, object value)
            {
                HttpContext.Current.Application[SessionName] = value;
            }

            public static string KullaniciAdi
            {
                // Throws NullReferenceException if the name was never stored.
                get { return Getir("KullaniciAdi").ToString(); }
                set { Ekle("KullaniciAdi", value); }
            }

            public static bool Giris
            {
                get
                {
                    // An unset flag counts as false; otherwise the stored object is unboxed to
                    // bool.
                    if (Getir("Giris") == null)
                        return false;
                    else
                        return (bool)Getir("Giris");
                }
                set { Ekle("Giris", value); }
            }

            public static string ProjeKulturu
            {
                // Throws NullReferenceException until Proje.Dil.KulturID has been assigned.
                get { return Getir("ProjeKulturu").ToString(); }
                set { Ekle("ProjeKulturu", value); }
            }
        }
		/// <summary>
		/// A single repository instance is created when Ortak is initialised and is then shared by
		/// all callers.
		/// </summary>
		public static IRepository repository = new Repository(new JalmevexLisansEntities());
    }

    /// <summary>
    /// Keeps each value in three places: the Cache under "&lt;SessionID&gt;~&lt;key&gt;", the
    /// Application under the bare key, and this dictionary under the prefixed key. Example: session
    /// "abc" with key "UserID" uses "abc~UserID" in the Cache and the dictionary, and "UserID" in
    /// the Application.
    /// </summary>
    public class BetterSession : System.Collections.DictionaryBase
    {
        public object this[string key]
        {
            get
            {
                // The Cache is checked first. On a miss, an Application value is copied into the
                // Cache and the dictionary so that the next read for this session is served from
                // the Cache.
                if (HttpContext.Current.Cache[HttpContext.Current.Session.SessionID + "~" + key] != null) return HttpContext.Current.Cache[HttpContext.Current.Session.SessionID + "~" + key];
                else if (HttpContext.Current.Application[key] != null)
                {
                    HttpContext.Current.Cache[HttpContext.Current.Session.SessionID + "~" + key] = HttpContext.Current.Application[key];
                    Add(HttpContext.Current.Session.SessionID + "~" + key, HttpContext.Current.Cache[HttpContext.Current.Session.SessionID + "~" + key]);
                    return HttpContext.Current.Application[key];
                }
                // Null means the key is in neither the Cache nor the Application.
                return null;
            }
            set
            {
                // Writes to all three stores. The Application entry uses the bare key, so it is
                // visible to every session.
                HttpContext.Current.Cache[HttpContext.Current.Session.SessionID + "~" + key] = value;
                HttpContext.Current.Application[key] = value;
                Add(HttpContext.Current.Session.SessionID + "~" + key, value);
            }
        }

        /// <summary>
        /// Removes only entries whose key starts with the current session's "&lt;SessionID&gt;~"
        /// prefix. It strips that prefix to find the matching Application key, so "abc~UserID"
        /// removes Application["UserID"]. The keys are first copied into an ArrayList, because
        /// removing from Dictionary while enumerating its Keys would throw.
        /// </summary>
        public void ClearSession()
        {
            string SessionID = HttpContext.Current.Session.SessionID;
            ArrayList list = new ArrayList(Keys);
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].ToString().IndexOf(SessionID + "~") == 0)
                {
                    HttpContext.Current.Cache.Remove(list[i].ToString());
                    HttpContext.Current.Application.Remove(list[i].ToString().Substring(SessionID.Length + 1));
                    Dictionary.Remove(list[i]);
                }
            }
        }

        /// <summary>
        /// Assigns through the indexer rather than calling Add, so a repeated key replaces the
        /// stored value instead of throwing.
        /// </summary>
        protected void Add(string key, object oValue)
        {
            Dictionary[key] = oValue;
        }
        /// <summary>
        /// Checks for the full key, including any "&lt;SessionID&gt;~" prefix.
        /// </summary>
        protected bool Contains(string key)
        {
            return Dictionary.Contains(key);
        }
        /// <summary>
        /// Exposes the inner dictionary's keys; ClearSession copies them into a list before
        /// removing anything.
        /// </summary>
        protected ICollection Keys
        {
            get { return Dictionary.Keys; }
        }

    }

}
