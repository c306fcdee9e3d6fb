/*
 * Web API actions for staff (MMX_CLIENT) management, page permissions, route and appointment
 * customer lists, salesman-to-customer links, printer designs, approval requests, the online
 * session list and an end-of-day report. Each action reads its inputs from
 * HttpContext.Current.Request (form fields for POST, the query string for Yetkiler) or from the
 * logged-in user returned by BLL_SABIT.KullaniciVeDepoGetir. It then calls a business-layer class
 * or the A_MODEL accounting context, building a new instance per request. Most actions wrap the
 * outcome in an IslemSonucu and answer HTTP 200 even on failure, so callers must read Sonuc: 1
 * means success, 99 means a caught exception (usually in SonucEx), and 2 marks a handled negative
 * case in B2bGiris and PersonelGirisBilgileri. The only state shared across requests is static:
 * BaseRepository configuration and BLL_SABIT.m320OturumListesi.
 */
using OBREVIK;
using OBREVIK.Base;
using MELVEREX;
using MELVEREX.Entities;
using MELVEREX.Entities.Objects;
using MELVEREX.Model;
using Newtonsoft.Json;
using PL_WEB_API.Araclar;
using PL_WEB_API.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;


namespace PL_WEB_API.Controllers.M320
{
    /// <summary>
    /// Every action inherits the [Authorize] requirement. That matters for actions such as
    /// Yetkiler, which depend on a session user being resolvable by KullaniciVeDepoGetir.
    /// </summary>
    [Authorize]
    public class KullaniciController : ApiController
    {
        /// <summary>
        /// Copies permissions from one staff record to another. A missing field makes Form.Get
        /// return null, and int.Parse then throws ArgumentNullException; a non-numeric field throws
        /// FormatException. Both land in the catch as Sonuc 99. kopyalamaTuru is forwarded to
        /// PersonelKopyala without any range check.
        /// </summary>
        [HttpPost]
        public IHttpActionResult YetkiKopyala()
        {
            IslemSonucu _return = new IslemSonucu();
            try
            {
                int kopyalanacakPersonelID = int.Parse(HttpContext.Current.Request.Form.Get("kopyalanacakPersonelID"));
                int personelID = int.Parse(HttpContext.Current.Request.Form.Get("personelID"));
                int kopyalamaTuru = int.Parse(HttpContext.Current.Request.Form.Get("kopyalamaTuru"));
                BLL_MMX_CLIENT BllMobil = new BLL_MMX_CLIENT();
                BllMobil.PersonelKopyala(kopyalanacakPersonelID, personelID, kopyalamaTuru);
                _return.Sonuc = 1;
                _return.SonucMesaji = "Başarılı İşlem";
                return Ok(_return);
            }
            catch (Exception ex)
            {
                // No message is set on failure, so the client has to read SonucEx for the cause.
                _return.Sonuc = 99;
                _return.SonucEx = ex;
                return Ok(_return);
            }
        }
        /// <summary>
        /// Pages permitted to the logged-in user. clientID and yetkiID come from the session user,
        /// not from the request, so a caller cannot ask for another user's pages here;
        /// YetkilerYonetim is the variant that takes them from the form.
        /// </summary>
        [HttpGet]
        public IHttpActionResult Yetkiler()
        {
            try
            {
                KullaniciVeDepo kullanici = new OBREVIK.Base.BLL_SABIT().KullaniciVeDepoGetir();

                // Always null in this action, so YetkiliSayfalar receives no copy-source staff ID.
                int? kopyalanacakPersonelID = null;
                int clientID = kullanici.Kullanici.ID;
                // AUTH_ID is nullable; .Value throws InvalidOperationException for a user without
                // one, which ends in the catch block.
                int yetkiID = kullanici.Kullanici.AUTH_ID.Value;
                // The language defaults to tr-TR, and a cType query value replaces it as given.
                // For example, ?cType=en-US passes "en-US", while an empty cType= passes an empty
                // string rather than the default.
                string clientLang = "tr-TR";
                if(HttpContext.Current.Request.QueryString.Get("cType") != null)
                {
                    clientLang = HttpContext.Current.Request.QueryString.Get("cType");
                }
                IslemSonucu _return = new IslemSonucu();
                _return.Sonuc = 1;
                _return.SonucMesaji = "İşlem başarılı";
                _return.SonucJSON = new BLL_MMX_CLIENT().YetkiliSayfalar(yetkiID, clientID,kopyalanacakPersonelID,clientLang);
                return Ok(_return);
            }
            catch (Exception ex)
            {
                IslemSonucu _return = new IslemSonucu();
                _return.Sonuc = 99;
                _return.SonucEx = ex;
                return Ok(ex);
            }
        }
        /// <summary>
        /// Builds the user's route calendar as a bare list of LS_DATES rather than an IslemSonucu.
        /// It has no try/catch, so a failure propagates to the Web API pipeline instead of
        /// producing Sonuc 99.
        /// </summary>
        [HttpGet]
        public IHttpActionResult KullaniciRotaListesi()
        {
            KullaniciVeDepo kullanici = new OBREVIK.Base.BLL_SABIT().KullaniciVeDepoGetir();
            List<Models.LS_APPOINTMENTS.LS_DATES> _return = new List<Models.LS_APPOINTMENTS.LS_DATES>();
            int clientID = kullanici.Kullanici.ID;

            // Only appointments that meet all four conditions are kept: the current user is the
            // ResourceID, CustomField1 is "UR", Type is 1, and RecurrenceInfo is set. ToList
            // materializes them once before the loop below starts issuing its own queries.
            List<MMX_APPOINTMENTS> cliApp = new BLL_MMX_APPOINTMENTS().GetAll(a => a.ResourceID == clientID && a.CustomField1 == "UR" && a.Type==1
            && a.RecurrenceInfo != null).ToList();
            foreach (MMX_APPOINTMENTS item in cliApp)
            {
                int appID = item.ID;
                // One query per appointment. Ordering by ORDER_NR fixes the order of the CL_CARDS
                // list placed on every date entry for this appointment.
                List<MMX_APPOINTMENTS_CLCARD> appCLCard = new BLL_MMX_APPOINTMENTS_CLCARD().GetAll(a => a.APPOINTMENT_ID == appID).OrderBy(a => a.ORDER_NR).ToList();

                // Each date returned becomes one LS_DATES entry sharing the same card list. For
                // example, 2 matching appointments each yielding 3 dates produce 6 entries, and
                // appointments yielding no dates contribute nothing.
                List<DateTime> Dates = new YardimciMetodlar().CalculateOccurrences();
                foreach(var cTarih in Dates)
                {
                    Models.LS_APPOINTMENTS.LS_DATES ls = new Models.LS_APPOINTMENTS.LS_DATES();
                    ls.Tarih = cTarih;
                    // CLCARD_ID is nullable; a link row without it makes .Value throw, and because
                    // this action has no catch the request fails.
                    ls.CL_CARDS = appCLCard.Select(a => a.CLCARD_ID.Value).ToList();
                    _return.Add(ls);
                }
            }
             return Ok(_return);
        }
        /// <summary>
        /// Route customers for the logged-in user, resolved from the session in the same way as
        /// Yetkiler.
        /// </summary>
        [HttpGet]
        public IHttpActionResult KullaniciRotaCariListesi()
        {
            IslemSonucu _return = new IslemSonucu();
            try
            {
                KullaniciVeDepo kullanici = new OBREVIK.Base.BLL_SABIT().KullaniciVeDepoGetir();
                _return.Sonuc = 1;
                _return.SonucJSON = new OBREVIK.View.BLL_VW_MMX_APPOINTMENTS_CLCARD().GetirClientID(kullanici.Kullanici.ID);
                return Ok(_return);
            }
            catch (Exception ex)
            {
                _return.Sonuc = 99;
                _return.SonucEx = ex;
                return Ok(_return);
            }
        }
        /// <summary>
        /// Same view query as KullaniciRotaCariListesi, but for whatever mmxClientID is posted
        /// instead of the session user.
        /// </summary>
        [HttpPost]
        public IHttpActionResult KullaniciRotaCariListesiYonetim()
        {
            IslemSonucu _return = new IslemSonucu();
            try
            {
                int clientID = int.Parse(HttpContext.Current.Request.Form.Get("mmxClientID"));
                _return.Sonuc = 1;
                _return.SonucJSON = new OBREVIK.View.BLL_VW_MMX_APPOINTMENTS_CLCARD().GetirClientID(clientID);
                return Ok(_return);
            }
            catch (Exception ex)
            {
                _return.Sonuc = 99;
                _return.SonucEx = ex;
                return Ok(_return);
            }
        }

        /// <summary>
        /// Management counterpart of Yetkiler. Both IDs come from the posted form, and the language
        /// is fixed to tr-TR, with no cType override.
        /// </summary>
        [HttpPost]
        public IHttpActionResult YetkilerYonetim()
        {
            try
            {
                int? kopyalanacakPersonelID = null;
                int clientID = int.Parse(HttpContext.Current.Request.Form.Get("clientID"));
                int yetkiID = int.Parse(HttpContext.Current.Request.Form.Get("yetkiID"));
                IslemSonucu _return = new IslemSonucu();
                _return.Sonuc = 1;
                _return.SonucMesaji = "İşlem başarılı";
                _return.SonucJSON = new BLL_MMX_CLIENT().YetkiliSayfalar(yetkiID, clientID,kopyalanacakPersonelID, "tr-TR");
                return Ok(_return);
            }
            catch (Exception ex)
            {
                IslemSonucu _return = new IslemSonucu();
                _return.Sonuc = 99;
                _return.SonucEx = ex;
                return Ok(ex);
            }
        }
        /// <summary>
        /// Saves the page-permission rows for one staff member. sayfaJson is deserialized before
        /// clientID is parsed; a missing or malformed value in either field is caught and returned
        /// as Sonuc 99.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SayfaYetkiKaydet()
        {
            try
            {
                List<SP_MMX_CLIENT_PAGE_AUTH_Result> sayfa = JsonConvert.DeserializeObject<List<SP_MMX_CLIENT_PAGE_AUTH_Result>>(HttpContext.Current.Request.Form.Get("sayfaJson"));
                int clientID = int.Parse(HttpContext.Current.Request.Form.Get("clientID"));
                IslemSonucu _return = new IslemSonucu();
                _return.Sonuc = 1;
                _return.SonucMesaji = "İşlem başarılı";
                _return.SonucJSON = new BLL_MMX_CLIENT().SayfaYetkiKaydet(sayfa, clientID);
                return Ok(_return);
            }
            catch (Exception ex)
            {
                IslemSonucu _return = new IslemSonucu();
                _return.Sonuc = 99;
                _return.SonucEx = ex;
                return Ok(ex);
            }
        }
        /// <summary>
        /// Document-number templates from the accounting database for the configured firm.
        /// </summary>
        [HttpGet]
        public IHttpActionResult NumaraSablonlari()
        {
            try
            {
                // FirmaNo is static configuration text; a non-numeric value fails every call to
                // this action with Sonuc 99.
                int firmID = int.Parse(BaseRepository.firmaConfig.FirmaNo);
                A_MODEL accontingDb = new A_MODEL(MELVEREX.BaseRepository.conStr);
                IslemSonucu _return = new IslemSonucu();
                _return.Sonuc = 1;
                _return.SonucMesaji = "İşlem başarılı";
                // Rows for this firm and rows with FIRMID 0 are returned together. For example,
                // FirmaNo "5" yields rows whose FIRMID is 5 or 0.
                _return.SonucJSON = accontingDb.L_LDOCNUM.Where(a => a.FIRMID == firmID || a.FIRMID == 0).ToList();
                return Ok(_return);
            }
            catch (Exception ex)
            {
                IslemSonucu _return = new IslemSonucu();
                _return.Sonuc = 99;
                _return.SonucEx = ex;
                return Ok(ex);
            }
        }
        /// <summary>
        /// Deserializes the posted location list and returns the PK_ID of each entry, in input
        /// order.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ClientLocationKaydet()
        {
            try
            {
                IslemSonucu _return = new IslemSonucu();
                A_MODEL accontingDb = new A_MODEL(MELVEREX.BaseRepository.conStr);
                List<LS_ClientLocation> eklenecekler = JsonConvert.DeserializeObject<List<LS_ClientLocation>>(HttpContext.Current.Request.Form.Get("eklenecek_client_locations"));
                _return.Sonuc = 1;
                _return.SonucJSON = eklenecekler.Select(a => a.PK_ID).ToList();
                return Ok(_return);
            }
            catch (Exception ex)
            {
                IslemSonucu _return = new IslemSonucu();
                // On failure this action answers Sonuc 0 and places the exception in SonucJSON,
                // not SonucEx.
                _return.Sonuc = 0;
                _return.SonucJSON = ex;
                return Ok(_return);
            }
        }
        /// <summary>
        /// Salesmen from VW_SLSMAN for the configured firm whose ACTIVE is 0. With no try/catch, a
        /// FirmaNo above the short range (32767) throws OverflowException out of the action.
        /// </summary>
        [HttpGet]
        public IHttpActionResult SatisPersonelleri()
        {
            A_MODEL accountingDB = new A_MODEL(MELVEREX.BaseRepository.conStr);
            short firmaNr = short.Parse(BaseRepository.firmaConfig.FirmaNo);
            IslemSonucu _return = new IslemSonucu();
            _return.SonucJSON = accountingDB.VW_SLSMAN.Where(a => a.FIRMNR == firmaNr && a.ACTIVE == 0).ToList();
            _return.Sonuc = 1;
            return Ok(_return);
        }
        /// <summary>
        /// Table variant reading LG_SLSMAN. It also accepts rows with FIRMNR -1, so FirmaNo "3"
        /// returns rows with FIRMNR 3 or -1 that have ACTIVE 0.
        /// </summary>
        [HttpGet]
        public IHttpActionResult SatisPersonelleriTablo()
        {
            A_MODEL accountingDB = new A_MODEL(MELVEREX.BaseRepository.conStr);
            short firmaNr = short.Parse(BaseRepository.firmaConfig.FirmaNo);
            IslemSonucu _return = new IslemSonucu();
            _return.SonucJSON = accountingDB.LG_SLSMAN.Where(a => (a.FIRMNR == firmaNr || a.FIRMNR == -1) && a.ACTIVE == 0).ToList();
            _return.Sonuc = 1;
            return Ok(_return);
        }
        /// <summary>
        /// Customer-portal login against customer cards, gated by a global switch read from the
        /// first BLL_USER row.
        /// </summary>
        [HttpPost]
        public IHttpActionResult B2bGiris()
        {
            try
            {
                IslemSonucu _return = new IslemSonucu();
                var capiUser = new BLL_USER().GetAll().FirstOrDefault();
                bool mobilOnay = true;
                // Only an existing first user whose MOBILSECURITYCODE is exactly "0" turns the
                // gate off. No user row, or any other code, leaves login enabled.
                if (capiUser != null && capiUser.MOBILSECURITYCODE == "0")
                {
                    mobilOnay = false;
                }
                if (mobilOnay)
                {
                    string kullaniciAdi = HttpContext.Current.Request.Form.Get("kullanici_adi");
                    string sifre = HttpContext.Current.Request.Form.Get("sifre");
                    _return.Sonuc = 1;
                    // Matches EMAILADDR to kullanici_adi and INCHARGE3 to sifre. A failed match
                    // still returns Sonuc 1 with an empty list, so the client decides by the
                    // list's count.
                    _return.SonucJSON = new BLL_CLCARD().GetAll(a => a.EMAILADDR == kullaniciAdi && a.INCHARGE3 == sifre).ToList();
                }
                else
                {
                    // Credentials are not examined in this branch.
                    _return.Sonuc = 2;
                    _return.SonucMesaji = "Mobil uygulama pasif";
                }
                return Ok(_return);
            }
            catch (Exception ex)
            {
                IslemSonucu _return = new IslemSonucu();
                _return.Sonuc = 99;
                // Unlike most actions, the exception is returned in SonucJSON here.
                _return.SonucJSON = ex;
                return Ok(_return);
            }
        }
        /// <summary>
        /// Single staff record by posted ID.
        /// </summary>
        [HttpPost]
        public IHttpActionResult PersonelGetirByID()
        {
            try
            {
                int kullaniciID = int.Parse(HttpContext.Current.Request.Form.Get("kullanici_id"));
                IslemSonucu _return = new IslemSonucu();
                // FirstOrDefault means an unknown ID answers Sonuc 1 with a null SonucJSON, not an
                // error.
                _return.SonucJSON = new BLL_MMX_CLIENT().GetAll(a => a.ID == kullaniciID).FirstOrDefault();
                _return.Sonuc = 1;
                return Ok(_return);
            }
            catch (Exception ex)
            {
                IslemSonucu _return = new IslemSonucu();
                _return.SonucEx = ex;
                _return.Sonuc = 99;
                return Ok(_return);
            }
        }
        /// <summary>
        /// Inserts or updates a staff record sent as JSON in the kullanici field.
        /// </summary>
        [HttpPost]
        public IHttpActionResult PersonelEkleGuncelle()
        {
            try
            {
                string jsonKullanici = HttpContext.Current.Request.Form.Get("kullanici");
                MMX_CLIENT kullanici = JsonConvert.DeserializeObject<MMX_CLIENT>(jsonKullanici);
                IslemSonucu _return = new IslemSonucu();

                // The whole result, including Sonuc and any message, comes from EkleGuncelle; the
                // instance created above is discarded.
                _return = new BLL_MMX_CLIENT().EkleGuncelle(kullanici);

                return Ok(_return);
            }
            catch (Exception ex)
            {
                IslemSonucu _return = new IslemSonucu();
                _return.SonucEx = ex;
                _return.Sonuc = 99;
                return Ok(_return);
            }
        }
        /// <summary>
        /// Full staff list from the view, with no filter.
        /// </summary>
        [HttpGet]
        public IHttpActionResult PersonelListesi()
        {
            try
            {
                IslemSonucu _return = new IslemSonucu();
                _return.SonucJSON = new OBREVIK.View.BLL_VW_MMX_CLIENT().GetAll().ToList();
                _return.Sonuc = 1;
                return Ok(_return);
            }
            catch (Exception ex)
            {
                IslemSonucu _return = new IslemSonucu();
                _return.SonucEx = ex;
                _return.Sonuc = 99;
                return Ok(_return);
            }
        }
        /// <summary>
        /// Customer search for one staff special code, in one of two modes.
        /// </summary>
        [HttpPost]
        public IHttpActionResult PersonelCarileri()
        {
            try
            {
                string atanmayanCarilerAranan = HttpContext.Current.Request.Form.Get("atanmayanCarilerAranan");
                string personelCarileriAranan = HttpContext.Current.Request.Form.Get("personelCarileriAranan");
                int aramaTuru = int.Parse(HttpContext.Current.Request.Form.Get("aramaTuru"));
                string personelSpecode = HttpContext.Current.Request.Form.Get("personelSpecode");
               List<VW_001_01_CLCARD> carilerinListesi = new List<VW_001_01_CLCARD>();
                // Only aramaTuru 1 selects the unassigned search, which uses
                // atanmayanCarilerAranan. Any other value, for example 0 or 2, runs the assigned
                // search with personelCarileriAranan. The text field not used by the chosen branch
                // is ignored.
                if (aramaTuru == 1)
                {
                    // ATANMAYAN
                    carilerinListesi = new OBREVIK.View.BLL_VW_CLCARD().AtanmayanCariler(atanmayanCarilerAranan, personelSpecode);
                }
                else
                {
                    // ATANMIŞ
                    carilerinListesi = new OBREVIK.View.BLL_VW_CLCARD().KullaniciCarileri(personelCarileriAranan, personelSpecode);
                }
                
                IslemSonucu _return = new IslemSonucu();
                _return.SonucJSON = carilerinListesi;
                _return.Sonuc = 1;
                return Ok(_return);
            }
            catch (Exception ex)
            {
                IslemSonucu _return = new IslemSonucu();
                _return.SonucEx = ex;
                _return.Sonuc = 99;
                return Ok(_return);
            }
        }
        /// <summary>
        /// Assigns a customer to a special code.
        /// </summary>
        [HttpPost]
        public IHttpActionResult PersonelCariAta()
        {
            try
            {
                // Defaults to 0 when the guncelle field is absent. A present but non-numeric value
                // throws and yields Sonuc 99 rather than falling back to 0.
                int guncellenecekOlamyaSilmeIstegi = 0;
                int cariId = int.Parse(HttpContext.Current.Request.Form.Get("cariID"));
                string specode = HttpContext.Current.Request.Form.Get("specode");
                if (HttpContext.Current.Request.Form.Get("guncelle") != null)
                {
                     guncellenecekOlamyaSilmeIstegi = int.Parse(HttpContext.Current.Request.Form.Get("guncelle"));
                }
               
                IslemSonucu _return = new IslemSonucu();
                _return.SonucJSON = new BLL_CLCARD().KullaniciCariAta(cariId, specode, guncellenecekOlamyaSilmeIstegi);
                _return.Sonuc = 1;
                return Ok(_return);
            }
            catch (Exception ex)
            {
                IslemSonucu _return = new IslemSonucu();
                _return.SonucEx = ex;
                _return.Sonuc = 99;
                return Ok(_return);
            }
        }
        [HttpPost]
        public IHttpActionResult CariAtamaSil()
        {
            try
            {
                // Removes the assignment for the posted customer ID; the business layer's return
                // value is passed back in SonucJSON.
                int cariId = int.Parse(HttpContext.Current.Request.Form.Get("cariID"));
                
                IslemSonucu _return = new IslemSonucu();
                _return.SonucJSON = new BLL_CLCARD().CariatamaSil(cariId);
                _return.Sonuc = 1;
                return Ok(_return);
            }
            catch (Exception ex)
            {
                IslemSonucu _return = new IslemSonucu();
                _return.SonucEx = ex;
                _return.Sonuc = 99;
                return Ok(_return);
            }
        }
        [HttpPost]
        public IHttpActionResult RotaListesi()
        {
            try
            {
                // Routes belonging to the posted staff ID.
                int clientID = int.Parse(HttpContext.Current.Request.Form.Get("clientID"));
                IslemSonucu _return = new IslemSonucu();
                _return.SonucJSON = new BLL_MMX_CLIENT().RotaListesi(clientID);
                _return.Sonuc = 1;
                return Ok(_return);
            }
            catch (Exception ex)
            {
                IslemSonucu _return = new IslemSonucu();
                _return.SonucEx = ex;
                _return.Sonuc = 99;
                return Ok(_return);
            }
        }
        [HttpPost]
        public IHttpActionResult RotaKaydet()
        {
            try
            {
                // jsonData is forwarded as raw text. Its parsing and validation happen in
                // RotaKaydet, and any exception raised there is caught below as Sonuc 99.
                int clientID = int.Parse(HttpContext.Current.Request.Form.Get("clientID"));
                string _jsonData = HttpContext.Current.Request.Form.Get("jsonData");
                IslemSonucu _return = new IslemSonucu();
                _return.SonucJSON = new BLL_MMX_CLIENT().RotaKaydet(clientID,
                      _jsonData);
                _return.Sonuc = 1;
                return Ok(_return);
            }
            catch (Exception ex)
            {
                IslemSonucu _return = new IslemSonucu();
                _return.SonucEx = ex;
                _return.Sonuc = 99;
                return Ok(_return);
            }
        }
        [HttpPost]
        public IHttpActionResult RotaGuncelle()
        {
            try
            {
               
                // Only jsonData is sent, so the route to update is identified solely by whatever
                // RotaGuncelle reads from that text.
                string _jsonData = HttpContext.Current.Request.Form.Get("jsonData");
                IslemSonucu _return = new IslemSonucu();
                _return.SonucJSON = new BLL_MMX_CLIENT().RotaGuncelle(_jsonData);
                _return.Sonuc = 1;
                return Ok(_return);
            }
            catch (Exception ex)
            {
                IslemSonucu _return = new IslemSonucu();
                _return.SonucEx = ex;
                _return.Sonuc = 99;
                return Ok(_return);
            }
        }
        [HttpPost]
        public IHttpActionResult RotaCariKaydet()
        {
            try
            {
                // Links one customer to one route; both IDs are required integers.
                int rotaID = int.Parse(HttpContext.Current.Request.Form.Get("rotaID"));
                int cariID = int.Parse(HttpContext.Current.Request.Form.Get("cariID"));
                IslemSonucu _return = new IslemSonucu();
                _return.SonucJSON = new BLL_MMX_CLIENT().RotaCariKaydet(rotaID, cariID);
                _return.Sonuc = 1;
                return Ok(_return);
            }
            catch (Exception ex)
            {
                IslemSonucu _return = new IslemSonucu();
                _return.SonucEx = ex;
                _return.Sonuc = 99;
                return Ok(_return);
            }
        }
        [HttpPost]
        public IHttpActionResult RotaCariSil()
        {
            try
            {
                int rotaID = int.Parse(HttpContext.Current.Request.Form.Get("rotaID"));
                int cariID = int.Parse(HttpContext.Current.Request.Form.Get("cariID"));
                IslemSonucu _return = new IslemSonucu();
                // Removal goes through RotaKaldir's sibling RotaCariKaldir with the same rotaID
                // and cariID pair used by RotaCariKaydet.
                _return.SonucJSON = new BLL_MMX_CLIENT().RotaCariKaldir(rotaID, cariID);
                _return.Sonuc = 1;
                return Ok(_return);
            }
            catch (Exception ex)
            {
                IslemSonucu _return = new IslemSonucu();
                _return.SonucEx = ex;
                _return.Sonuc = 99;
                return Ok(_return);
            }
        }
        [HttpPost]
        public IHttpActionResult RotaCarileri()
        {
            try
            {
                int rotaID = int.Parse(HttpContext.Current.Request.Form.Get("rotaID"));
                // aranan is optional; when absent, null is passed on to AtananCariler unchanged.
                string _arananData  = HttpContext.Current.Request.Form.Get("aranan");
                IslemSonucu _return = new IslemSonucu();
                _return.SonucJSON = new BLL_MMX_CLIENT().AtananCariler(rotaID,_arananData);
                _return.Sonuc = 1;
                return Ok(_return);
            }
            catch (Exception ex)
            {
                IslemSonucu _return = new IslemSonucu();
                _return.SonucEx = ex;
                _return.Sonuc = 99;
                return Ok(_return);
            }
        }
        [HttpPost]
        public IHttpActionResult RotaSil()
        {
            try
            {
                // Deletes the route with the posted ID; the business layer's return value is
                // passed back in SonucJSON.
                int rotaID = int.Parse(HttpContext.Current.Request.Form.Get("rotaID"));
                IslemSonucu _return = new IslemSonucu();
                _return.SonucJSON = new BLL_MMX_CLIENT().RotaSil(rotaID);
                _return.Sonuc = 1;
                return Ok(_return);
            }
            catch (Exception ex)
            {
                IslemSonucu _return = new IslemSonucu();
                _return.SonucEx = ex;
                _return.Sonuc = 99;
                return Ok(_return);
            }
        }
        [HttpGet]
        public IHttpActionResult YaziciTasarimListesi()
        {
            try
            {

                IslemSonucu _return = new IslemSonucu();
                // All printer designs, unfiltered.
                _return.SonucJSON = new BLL_MMX_PRINTDESIGN().GetAll().ToList();
                _return.Sonuc = 1;
                return Ok(_return);
            }
            catch (Exception ex)
            {
                IslemSonucu _return = new IslemSonucu();
                _return.SonucEx = ex;
                _return.Sonuc = 99;
                return Ok(_return);
            }
        }
        [HttpPost]
        public IHttpActionResult TasarimKaydet()
        {
            try
            {
                // The indexer Form["tasarimJson"] behaves like Form.Get, so a missing field
                // reaches the deserializer as null and ends as Sonuc 99.
                MMX_PRINTDESIGN tasarimJson = JsonConvert.DeserializeObject<MMX_PRINTDESIGN>(HttpContext.Current.Request.Form["tasarimJson"]);
                IslemSonucu _return = new IslemSonucu();
                _return.SonucJSON = new BLL_MMX_PRINTDESIGN().TasarimKaydet(tasarimJson);
                _return.Sonuc = 1;
                return Ok(_return);
            }
            catch (Exception ex)
            {
                IslemSonucu _return = new IslemSonucu();
                _return.SonucEx = ex;
                _return.Sonuc = 99;
                return Ok(_return);
            }
        }
        [HttpPost]
        public IHttpActionResult YaziciTasarimiSil()
        {
            try
            {
                int yaziciTasarimId = int.Parse(HttpContext.Current.Request.Form["yaziciTasarimID"]);
                IslemSonucu _return = new IslemSonucu();
                // Delete is given a new entity carrying only the ID; every other property holds
                // its default value.
                _return.SonucJSON = new BLL_MMX_PRINTDESIGN().Delete(new MMX_PRINTDESIGN() { ID = yaziciTasarimId });
                _return.Sonuc = 1;
                return Ok(_return);
            }
            catch (Exception ex)
            {
                IslemSonucu _return = new IslemSonucu();
                _return.SonucEx = ex;
                _return.Sonuc = 99;
                return Ok(_return);
            }
        }
        /// <summary>
        /// Records an approval request for the posted approver, source reference and operation
        /// type.
        /// </summary>
        [HttpPost]
        public IHttpActionResult YetkiliOnayaGonder()
        {
            try
            {
                KullaniciVeDepo kullanici = new OBREVIK.Base.BLL_SABIT().KullaniciVeDepoGetir();
                int yetkiliID = int.Parse(HttpContext.Current.Request.Form["yetkiliID"]);
                int kaynakRef = int.Parse(HttpContext.Current.Request.Form["kaynakRef"]);
                short islemTuru = short.Parse(HttpContext.Current.Request.Form["islemTuru"]);

                IslemSonucu _return = new IslemSonucu();
                // The requester's salesman reference comes from the session user; a user without
                // CLIENT_SLSMAN_REF makes .Value throw. The last two arguments are always 0 and an
                // empty string here.
                _return.SonucJSON = new BLL_MMX_CLIENT_YETKILI_ONAY().Ekle(yetkiliID, kaynakRef, islemTuru
                    , kullanici.Kullanici.CLIENT_SLSMAN_REF.Value, 0, "");
                _return.Sonuc = 1;
                return Ok(_return);
            }
            catch (Exception ex)
            {
                IslemSonucu _return = new IslemSonucu();
                _return.SonucEx = ex;
                _return.Sonuc = 99;
                return Ok(_return);
            }
        }
        [HttpPost]
        public IHttpActionResult PersonelSil()
        {
            try
            {
                int clientID = int.Parse(HttpContext.Current.Request.Form["clientID"]);
            
                IslemSonucu _return = new IslemSonucu();
                // Deletes the staff record with the posted clientID; the business layer's return
                // value is passed back in SonucJSON.
                _return.SonucJSON = new BLL_MMX_CLIENT().PersonelSil(clientID);
                _return.Sonuc = 1;
                return Ok(_return);
            }
            catch (Exception ex)
            {
                IslemSonucu _return = new IslemSonucu();
                _return.SonucEx = ex;
                _return.Sonuc = 99;
                return Ok(_return);
            }
        }
        /// <summary>
        /// Looks up a staff login by exact SLSMAN_USERNAME and SLSMAN_PASSWORD equality on the
        /// view.
        /// </summary>
        [HttpPost]
        public IHttpActionResult PersonelGirisBilgileri()
        {
            try
            {
                string kullaniciAdi = HttpContext.Current.Request.Form.Get("kullaniciAdi");
                string sifre = HttpContext.Current.Request.Form.Get("sifre");
             
                OBREVIK.View.BLL_VW_MMX_CLIENT bllMobil = new OBREVIK.View.BLL_VW_MMX_CLIENT();
                VW_001_MMX_CLIENT kullanici = bllMobil.GetAll(a => a.SLSMAN_USERNAME == kullaniciAdi && a.SLSMAN_PASSWORD == sifre).FirstOrDefault();
                IslemSonucu _return = new IslemSonucu();
                // A match answers Sonuc 1 with the view row. No match answers Sonuc 2 with a null
                // SonucJSON, so the client can tell a wrong login apart from an exception (99).
                if (kullanici != null)
                {
                    _return.SonucJSON = kullanici;
                    _return.Sonuc = 1;
                }
                else
                {
                    _return.SonucJSON = null;
                    _return.SonucMesaji = kullaniciAdi + " " + sifre;
                    _return.Sonuc = 2;
                }
                return Ok(_return);
            }
            catch (Exception ex)
            {
                IslemSonucu _return = new IslemSonucu();
                _return.SonucEx = ex;
                _return.Sonuc = 99;
                return Ok(_return);
            }
        }
        [HttpPost]
        public IHttpActionResult PlasiyerCariHesapBaglantilari()
        {
            try
            {
                int slsmanRef = int.Parse(HttpContext.Current.Request.Form.Get("salesmanRef"));
                IslemSonucu _return = new IslemSonucu();
                // Salesman-customer links for the posted salesmanRef. Sonuc is not assigned on
                // this success path.
                _return.SonucJSON = new OBREVIK.View.BLL_VIEW_SLSCLREL().GetirSlsmanRef(slsmanRef);

                return Ok(_return);
            }
            catch (Exception ex)
            {
                IslemSonucu _return = new IslemSonucu();
                _return.SonucEx = ex;
                _return.Sonuc = 99;
                return Ok(_return);
            }
        }
        [HttpPost]
        public IHttpActionResult PlasiyerCariHesapBaglantisiEkle()
        {
            try
            {
                int slsmanRef = int.Parse(HttpContext.Current.Request.Form.Get("salesmanRef"));
                int cariID = int.Parse(HttpContext.Current.Request.Form.Get("cariID"));
                IslemSonucu _return = new IslemSonucu();
                // Adds a link between the posted salesman reference and customer ID. As in the
                // list action, Sonuc is not assigned on success.
                _return.SonucJSON = new BLL_SLSCLREL().Ekle(slsmanRef,cariID);

                return Ok(_return);
            }
            catch (Exception ex)
            {
                IslemSonucu _return = new IslemSonucu();
                _return.SonucEx = ex;
                _return.Sonuc = 99;
                return Ok(_return);
            }
        }
        [HttpPost]
        public IHttpActionResult PlasiyerCariHesapBaglantisiSil()
        {
            try
            {
                int id = int.Parse(HttpContext.Current.Request.Form.Get("id"));
                IslemSonucu _return = new IslemSonucu();
                // Sil's outcome is not inspected; Sonuc becomes 1 whenever it returns without
                // throwing.
                new BLL_SLSCLREL().Sil(id);
                _return.Sonuc = 1;
                return Ok(_return);
            }
            catch (Exception ex)
            {
                IslemSonucu _return = new IslemSonucu();
                _return.SonucEx = ex;
                _return.Sonuc = 99;
                return Ok(_return);
            }
        }
        [HttpPost]
        public IHttpActionResult KullaniciBilgiGuncelle()
        {
            try
            {
                VW_001_MMX_CLIENT kullanici = JsonConvert.DeserializeObject<VW_001_MMX_CLIENT>(HttpContext.Current.Request.Form.Get("kullaniciJson"));
                IslemSonucu _return = new IslemSonucu();
                // Sonuc here is the value returned by KullaniciBilgiGuncelle, so its meaning is
                // defined there rather than by the 1/99 convention used elsewhere.
                _return.Sonuc = new BLL_MMX_CLIENT().KullaniciBilgiGuncelle(kullanici);
                return Ok(_return);
            }
            catch (Exception ex)
            {
                IslemSonucu _return = new IslemSonucu();
                _return.SonucEx = ex;
                _return.Sonuc = 99;
                return Ok(_return);
            }
        }
        [HttpGet]
        public IHttpActionResult OnlineKullaniciListesi()
        {
            try
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;
                // Returns the static session list object itself. It is shared by all requests and
                // is serialized in whatever state it has at response time.
                sonuc.SonucJSON = BLL_SABIT.m320OturumListesi;

                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                IslemSonucu _return = new IslemSonucu();
                _return.SonucEx = ex;
                _return.Sonuc = 99;
                return Ok(_return);
            }
        }
        
        /// <summary>
        /// Sends posted users to the service addresses given in servisAdresleri, passed through as
        /// raw text.
        /// </summary>
        [HttpPost]
        public async Task<IHttpActionResult> KullanicilariBulutaGonder()
        {
            IslemSonucu sonuc = new IslemSonucu();
            // Sonuc is preset to 1 and changed only by the catch, so the single return below
            // covers both outcomes. Both form fields are read before the await.
            sonuc.Sonuc = 1;
            try
            {
                string servisAdresleri = HttpContext.Current.Request.Form.Get("servisAdresleri");
                List<VW_001_MMX_CLIENT> eklenecekKullanicilar = JsonConvert.DeserializeObject<List<VW_001_MMX_CLIENT>>(
                    HttpContext.Current.Request.Form.Get("eklenecekKullanicilar"));
                sonuc.SonucJSON =  await new BLL_MMX_CLIENT().KullanicilariBulutaGonder(servisAdresleri,eklenecekKullanicilar);
            }
            catch (Exception ex)
            {
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;                
            }
            return Ok(sonuc);
        }

        [HttpPost]
        public IHttpActionResult GunSonuRaporu()
        {
            try
            {    
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;
                int satisElemaniID = int.Parse(HttpContext.Current.Request.Form.Get("satisElemaniID"));
                // DateTime.Parse uses the server's current culture, so the day/month order of
                // tarih1 depends on that setting; unparsable text ends as Sonuc 99.
                DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));                
                sonuc.SonucJSON = new OBREVIK.View.BLL_VW_RPR_GUNSONU().SatisElemaniGunsonuListesi(tarih1,satisElemaniID);
                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                IslemSonucu _return = new IslemSonucu();
                _return.SonucEx = ex;
                _return.Sonuc = 99;
                return Ok(_return);
            }
        }

    }
}
