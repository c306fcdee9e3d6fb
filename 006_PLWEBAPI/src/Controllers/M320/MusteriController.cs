/*
 * Serves the customer, visit and risk-limit screens over HTTP: visit records and visit templates,
 * shipping addresses, customer cards and their map locations, account statements, recent order and
 * invoice lines, blocked-item lists, and integration sync lists. Each action reads its inputs from
 * HttpContext.Current.Request.Form, parsing numbers and dates or deserializing JSON with
 * Newtonsoft. It then calls a business-layer class or queries an A_MODEL context, and wraps the
 * outcome in an IslemSonucu. Success sets Sonuc to 1 and a caught exception sets it to 99; both
 * branches of each action return Ok, so callers must read Sonuc rather than the HTTP status.
 * Actions share no state, and each creates its own BLL objects or model context per request.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Http;
using OBREVIK;
using OBREVIK.Base;
using OBREVIK.SP;
using MELVEREX.Entities;
using MELVEREX.Entities.Objects;
using MELVEREX.Model;
using PL_WEB_API.Araclar;
using Newtonsoft.Json;
using PL_WEB_API.Models;
using static OBREVIK.SP.Parametre.CLCARD;
using EntityFramework.Utilities;
using ZENLIB;

namespace PL_WEB_API.Controllers.M320
{
    /// <summary>
    /// Web API's Authorize attribute on the class applies to every action below, so an
    /// unauthenticated request is rejected before any action body runs.
    /// </summary>
    [Authorize]
    public class MusteriController : ApiController
    {
        #region Ziyaret Gorevleri

        /// <summary>
        /// Deletes one visit by the posted ziyaretID. A missing field makes int.Parse throw
        /// ArgumentNullException and a non-numeric one throws FormatException; both land in the
        /// catch and come back as Sonuc 99.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ZiyaretSil()
        {
            IslemSonucu sonuc = new IslemSonucu();
            try
            {
                int ziyaretID = int.Parse(HttpContext.Current.Request.Form.Get("ziyaretID"));
                // Sonuc is set before the delete runs, but if ZiyaretSil throws, the catch
                // overwrites it with 99, so a failed delete never reports 1.
                sonuc.Sonuc = 1;
                new OBREVIK.BLL_MMX_ZIYARET().ZiyaretSil(ziyaretID);
                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }
        /// <summary>
        /// Searches the _TORBA_CARILER report by one free-text term matched against name, surname,
        /// TCKNO and TAXNR. Sonuc starts at 1 and only the catch changes it, so the single return
        /// after the try/catch serves both paths.
        /// </summary>
        [HttpPost]
        public IHttpActionResult TorbaCariler()
        {
            IslemSonucu sonuc = new IslemSonucu();
            sonuc.Sonuc = 1;
            try
            {
                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                // Doubling each single quote keeps the term inside the quoted literals of the
                // WHERE text built next; for example O'Neil becomes O''Neil. A missing aranan
                // becomes an empty string, which turns each pattern into '%%'.
                string arananSql = (aranan ?? "").Replace("'", "''");
                // The WHERE clause is passed as raw text together with the report name and the
                // number 150. The result is cast to List<object>, and a different runtime type
                // would throw InvalidCastException, which is reported as 99.
                List<object> carilerList = (List<object>)new OBREVIK.BLL_MODELSIZ().GenelRaporlar("_TORBA_CARILER", " WHERE NAME LIKE '%" + arananSql + "%' OR  SURNAME LIKE '%" + arananSql + "%' OR TCKNO LIKE '%" + arananSql + "%' OR  TAXNR LIKE '%" + arananSql + "%'", 150);
                sonuc.SonucJSON = carilerList;
            }
            catch (Exception ex)
            {
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
            }
            return Ok(sonuc);
        }
        /// <summary>
        /// Returns whatever BLL_VW_EMANET_VERILEN.GetirCariID yields for the posted cariID; the
        /// field is required and must be an integer.
        /// </summary>
        [HttpPost]
        public IHttpActionResult EmanetMalzemeler()
        {
            IslemSonucu sonuc = new IslemSonucu();
            try
            {
                int cariID = int.Parse(HttpContext.Current.Request.Form.Get("cariID"));
                sonuc.Sonuc = 1;
                sonuc.SonucJSON = new OBREVIK.View.BLL_VW_EMANET_VERILEN().GetirCariID(cariID);
                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }
        /// <summary>
        /// Lists visits for a date range, customer, user and status, plus optional search text and
        /// cariYetkiKodlari. The five numeric and date fields are required; aranan and
        /// cariYetkiKodlari are passed on as they arrive, null included.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ZiyaretGetir()
        {
            IslemSonucu sonuc = new IslemSonucu();
            try
            {
                // DateTime.Parse uses the server thread's current culture, so the client must send
                // dates in a format that culture accepts or the request returns 99.
                DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                int cariID = int.Parse(HttpContext.Current.Request.Form.Get("cariID"));
                int kullaniciID = int.Parse(HttpContext.Current.Request.Form.Get("kullaniciID"));
                int sonDurum = int.Parse(HttpContext.Current.Request.Form.Get("sonDurum"));
                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                string cariYetkiKodlari = HttpContext.Current.Request.Form.Get("cariYetkiKodlari");
                // The list starts empty so the BLL receives an empty list, not null, when
                // secilenKullaniciIdList is absent or an empty string.
                List<int> secilenKullaniciIdList = new List<int>();
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("secilenKullaniciIdList")))
                {
                    // The field must be a JSON array of integers such as [3,7]; anything else
                    // makes Newtonsoft throw and the request returns 99.
                    secilenKullaniciIdList = JsonConvert.DeserializeObject<List<int>>(HttpContext.Current.Request.Form.Get("secilenKullaniciIdList"));
                }
                sonuc.Sonuc = 1;
                sonuc.SonucJSON = new OBREVIK.View.BLL_VW_ZIYARET().ZiyaretGetir(aranan, kullaniciID, cariID, tarih1, tarih2, sonDurum, cariYetkiKodlari, secilenKullaniciIdList);
                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }
        /// <summary>
        /// Same date, customer, user and status filters as ZiyaretGetir, but reads visit detail
        /// movement rows through BLL_VW_ZIYARET_DETAY and has no authority codes or user list.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ZiyaretHareketGetir()
        {
            IslemSonucu sonuc = new IslemSonucu();
            try
            {
                DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                int cariID = int.Parse(HttpContext.Current.Request.Form.Get("cariID"));
                int kullaniciID = int.Parse(HttpContext.Current.Request.Form.Get("kullaniciID"));
                int sonDurum = int.Parse(HttpContext.Current.Request.Form.Get("sonDurum"));
                sonuc.Sonuc = 1;
                sonuc.SonucJSON = new OBREVIK.View.BLL_VW_ZIYARET_DETAY().ZiyaretDetayHareketGetir(aranan, kullaniciID, cariID, tarih1, tarih2, sonDurum);
                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }
        /// <summary>
        /// Returns the shipping addresses of one customer, read through the view BLL rather than
        /// BLL_SHIPINFO.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SevkadresleriGetirCariID()
        {
            IslemSonucu sonuc = new IslemSonucu();
            try
            {
                int cariID = int.Parse(HttpContext.Current.Request.Form.Get("cariID"));
                sonuc.Sonuc = 1;
                sonuc.SonucJSON =  new OBREVIK.View.BLL_VIEW_SHIPINFO().SevkAdresiGetirCariID(cariID);
                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }
        /// <summary>
        /// Reads one shipping address by its id through BLL_SHIPINFO, unlike the per-customer list
        /// above, which uses the view class.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SevkadresiGetirAdresID()
        {
            IslemSonucu sonuc = new IslemSonucu();
            try
            {
                int adresID = int.Parse(HttpContext.Current.Request.Form.Get("adresID"));
                sonuc.Sonuc = 1;
                sonuc.SonucJSON = new BLL_SHIPINFO().GetirSevkAdresiID(adresID);
                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }
        /// <summary>
        /// Deletes a shipping address by id; the reply carries no data, only Sonuc.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SevkAdresiSil()
        {
            IslemSonucu sonuc = new IslemSonucu();
            try
            {
                int adresID = int.Parse(HttpContext.Current.Request.Form.Get("adresID"));
                sonuc.Sonuc = 1;
                new BLL_SHIPINFO().Sil(adresID);
                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }
        /// <summary>
        /// Deserializes the whole address from adresJson and lets SevkAdresiEkleGuncelle choose
        /// between insert and update; its return value is sent back as SonucJSON. If adresJson is
        /// missing, JsonConvert throws on the null string and the request returns 99.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SevkadresiEkleGuncelle()
        {
            IslemSonucu sonuc = new IslemSonucu();
            try
            {
                LG_001_SHIPINFO adres = JsonConvert.DeserializeObject<LG_001_SHIPINFO>(HttpContext.Current.Request.Form.Get("adresJson"));
                sonuc.Sonuc = 1;
                sonuc.SonucJSON = new BLL_SHIPINFO().SevkAdresiEkleGuncelle(adres);
                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }

        /// <summary>
        /// Returns the detail rows of one visit, looked up by ziyaretID.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ZiyaretDetayGetir()
        {
            IslemSonucu sonuc = new IslemSonucu();
            try
            {
                int ziyaretID = int.Parse(HttpContext.Current.Request.Form.Get("ziyaretID"));
                sonuc.Sonuc = 1;
                sonuc.SonucJSON = new OBREVIK.View.BLL_VW_ZIYARET_DETAY().ZiyaretDetayGetir(ziyaretID);
                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }

        /// <summary>
        /// Returns one visit by its id through ZiyaretGetirIDBazli.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ZiyaretGetirID()
        {
            IslemSonucu sonuc = new IslemSonucu();
            try
            {
                int ziyaretID = int.Parse(HttpContext.Current.Request.Form.Get("ziyaretID"));
                sonuc.Sonuc = 1;
                sonuc.SonucJSON = new OBREVIK.View.BLL_VW_ZIYARET().ZiyaretGetirIDBazli(ziyaretID);
                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }

        /// <summary>
        /// Returns one visit detail row by its own id rather than by the parent visit id.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ZiyaretDetayGetirID()
        {
            IslemSonucu sonuc = new IslemSonucu();
            try
            {
                int ziyaretDetayID = int.Parse(HttpContext.Current.Request.Form.Get("ziyaretDetayID"));
                sonuc.Sonuc = 1;
                sonuc.SonucJSON = new OBREVIK.View.BLL_VW_ZIYARET_DETAY().ZiyaretDetayGetirIDBazli(ziyaretDetayID);
                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }
        /// <summary>
        /// Saves a visit from the ziyaret JSON. The optional ziyaretTamamla flag is passed on to
        /// ZiyaretEkleGuncelle together with the visit.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ZiyaretEkle()
        {
            IslemSonucu sonuc = new IslemSonucu();
            try
            {
                // Defaults to false when the form has no ziyaretTamamla field; a present value
                // must parse as true or false, in any letter case, or bool.Parse throws and the
                // request returns 99.
                bool ziyaretiTamamla = false;
                MMX_001_ZIYARET ziyaret = JsonConvert.DeserializeObject<MMX_001_ZIYARET>(HttpContext.Current.Request.Form.Get("ziyaret"));
                if (HttpContext.Current.Request.Form.Get("ziyaretTamamla") != null)
                {
                    ziyaretiTamamla = bool.Parse(HttpContext.Current.Request.Form.Get("ziyaretTamamla"));
                }
                new OBREVIK.BLL_MMX_ZIYARET().ZiyaretEkleGuncelle(ziyaret, ziyaretiTamamla);
                // Sonuc becomes 1 only after the save returned without throwing.
                sonuc.Sonuc = 1;
                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }
        /// <summary>
        /// Saves one visit detail row from the ziyaretDetay JSON; ZiyaretDetayEkleGuncelle decides
        /// between insert and update.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ZiyaretDetayEkle()
        {
            IslemSonucu sonuc = new IslemSonucu();
            try
            {
                MMX_001_ZIYARET_DETAY ziyaretDetay = JsonConvert.DeserializeObject<MMX_001_ZIYARET_DETAY>(HttpContext.Current.Request.Form.Get("ziyaretDetay"));
                new OBREVIK.BLL_MMX_ZIYARET_DETAY().ZiyaretDetayEkleGuncelle(ziyaretDetay);
                sonuc.Sonuc = 1;
                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }

        /// <summary>
        /// Deletion takes the whole serialized template object, not just an id, and passes that
        /// object to Delete.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ZiyaretSablonSil()
        {
            IslemSonucu sonuc = new IslemSonucu();
            try
            {
                MMX_ZIYARET_SABLON ziyaretSablon = JsonConvert.DeserializeObject<MMX_ZIYARET_SABLON>(HttpContext.Current.Request.Form.Get("ziyaretSablon"));
                new OBREVIK.BLL_MMX_ZIYARET_SABLON().Delete(ziyaretSablon);
                sonuc.Sonuc = 1;
                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }

        /// <summary>
        /// Adds a visit template deserialized from ziyaretSablon; the reply carries no data.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ZiyaretSablonEkle()
        {
            IslemSonucu sonuc = new IslemSonucu();
            try
            {
                MMX_ZIYARET_SABLON ziyaretSablon = JsonConvert.DeserializeObject<MMX_ZIYARET_SABLON>(HttpContext.Current.Request.Form.Get("ziyaretSablon"));
                new BLL_MMX_ZIYARET_SABLON().Add(ziyaretSablon);
                sonuc.Sonuc = 1;
                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }
        /// <summary>
        /// Returns every visit template; it reads no form fields.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ZiyaretSablonGetir()
        {
            IslemSonucu sonuc = new IslemSonucu();
            try
            {
                sonuc.Sonuc = 1;
                // ToList enumerates the templates here, so any deferred query runs inside the try
                // and a read error is reported as 99.
                sonuc.SonucJSON = new BLL_MMX_ZIYARET_SABLON().GetAll().ToList();
                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }

        #endregion


        #region Cariler
        /// <summary>
        /// Creates or updates a customer card and/or its map location in one call. Both cari_json
        /// and cari_konum_json are optional; each part runs only if its field was posted. The card
        /// step runs first because the location step uses the card's LOGICALREF, which the insert
        /// path takes from the object CariEkle returns.
        /// </summary>
        [HttpPost]
        public IHttpActionResult CariEkleGuncelle()
        {
            try
            {
                bool konumGuncellendi = false;
                bool cariGuncellendi = false;
                string cari_kod_onek = "M320";
                // Empty objects stand in for the parts that were not posted, so the later steps
                // can read LOGICALREF and other properties without null checks.
                MMX_CLCARD_LOCATION konumu = new MMX_CLCARD_LOCATION();
                LG_001_CLCARD cariKart = new LG_001_CLCARD();
                if (HttpContext.Current.Request.Form.Get("cari_konum_json") != null)
                {
                    konumu = JsonConvert.DeserializeObject<MMX_CLCARD_LOCATION>(HttpContext.Current.Request.Form.Get("cari_konum_json"));
                    konumGuncellendi = true;
                }
                if (HttpContext.Current.Request.Form.Get("cari_json") != null)
                {
                    cariKart = JsonConvert.DeserializeObject<LG_001_CLCARD>(HttpContext.Current.Request.Form.Get("cari_json"));
                    cariGuncellendi = true;
                }

                // The code prefix comes from the system settings, with null treated as empty, and
                // a posted code_prefix overrides it. The value is used only when a new card has no
                // CODE.
                cari_kod_onek = MELVEREX.BaseRepository.sistemAyarlari.CARI_KOD_ONEK ?? "";
                if (HttpContext.Current.Request.Form.Get("code_prefix") != null)
                {
                    cari_kod_onek = HttpContext.Current.Request.Form.Get("code_prefix");
                }

                // A posted cari_logicalref overrides any id inside cari_json. It decides between
                // insert and update, and when only a location is posted it names the card that
                // owns the location.
                if (HttpContext.Current.Request.Form.Get("cari_logicalref") != null)
                {
                    cariKart.LOGICALREF =  int.Parse(HttpContext.Current.Request.Form.Get("cari_logicalref"));
                }

                bool cariKaydedildi = false;
                if (cariGuncellendi)
                {
                    // An id below 1 means the card is new; zero or any negative id takes the
                    // insert path.
                    if (cariKart.LOGICALREF < 1)
                    {
                        int lowLevelCode = 0;
                        A_MODEL a_model = new A_MODEL(MELVEREX.BaseRepository.conStr);

                        // Finds the card with the highest non-null LOWLEVELCODES1 and uses that
                        // value plus one. For example, if the highest is 41 the new card gets 42,
                        // and without a posted CODE its code becomes the prefix followed by 42.
                        // When no card has a value, the new card gets 0.
                        LG_001_CLCARD c = a_model.LG_001_CLCARD.Where(a => a.LOWLEVELCODES1 != null).OrderByDescending(a => a.LOWLEVELCODES1).FirstOrDefault();
                        if (c != null)
                        {
                            lowLevelCode = c.LOWLEVELCODES1.Value + 1;
                        }
                        cariKart.LOWLEVELCODES1 = lowLevelCode;
                        // A CODE supplied by the client is kept; a code is generated only when
                        // CODE is null or empty.
                        if (cariKart.CODE == null || cariKart.CODE == "")
                        {
                            cariKart.CODE = cari_kod_onek + cariKart.LOWLEVELCODES1.ToString();
                        }


                        // cariKart is replaced by what CariEkle returns, so the location step and
                        // the response both use that object.
                        cariKart = new BLL_CLCARD().CariEkle(cariKart);
                        cariKaydedildi = true;
                    }
                    else
                    {
                        int guncellencekCariID = cariKart.LOGICALREF;
                        // Reloads the stored card by id. If none exists, FirstOrDefault gives
                        // null, the first assignment below throws NullReferenceException, and the
                        // request returns 99.
                        LG_001_CLCARD gerceekGuncellenecekOlan = new BLL_CLCARD().GetAll(a => a.LOGICALREF == guncellencekCariID).FirstOrDefault();
                        //burda gerceeck guncelemesini yapıyorum
                        gerceekGuncellenecekOlan.DEFINITION_ = cariKart.DEFINITION_;
                        // Only the fields assigned in this block change on update; anything else
                        // in cari_json, such as CODE or LOWLEVELCODES1, keeps its stored value. To
                        // make another field editable, add an assignment here.
                        gerceekGuncellenecekOlan.INCHARGE = cariKart.INCHARGE;
                        gerceekGuncellenecekOlan.TAXNR = cariKart.TAXNR;
                        gerceekGuncellenecekOlan.TAXOFFICE = cariKart.TAXOFFICE;
                        gerceekGuncellenecekOlan.TCKNO = cariKart.TCKNO;
                        gerceekGuncellenecekOlan.TELNRS1 = cariKart.TELNRS1;
                        gerceekGuncellenecekOlan.TELNRS2 = cariKart.TELNRS2;
                        gerceekGuncellenecekOlan.ADDR1 = cariKart.ADDR1;
                        gerceekGuncellenecekOlan.ADDR2 = cariKart.ADDR2;
                        gerceekGuncellenecekOlan.EMAILADDR = cariKart.EMAILADDR;
                        gerceekGuncellenecekOlan.FAXNR = cariKart.FAXNR;
                        gerceekGuncellenecekOlan.DEFINITION2 = cariKart.DEFINITION2;
                        gerceekGuncellenecekOlan.INCHARGE3 = cariKart.INCHARGE3;
                        gerceekGuncellenecekOlan.CITY = cariKart.CITY;
                        gerceekGuncellenecekOlan.TOWN = cariKart.TOWN;
                        gerceekGuncellenecekOlan.ACCEPTEINV = cariKart.ACCEPTEINV;
                        gerceekGuncellenecekOlan.ORDDAY = cariKart.ORDDAY;
                        gerceekGuncellenecekOlan.ISPERSCOMP = cariKart.ISPERSCOMP;
                        gerceekGuncellenecekOlan.CLORDFREQ = cariKart.CLORDFREQ;
                        gerceekGuncellenecekOlan.SPECODE = cariKart.SPECODE;
                        gerceekGuncellenecekOlan.SPECODE2 = cariKart.SPECODE2;
                        gerceekGuncellenecekOlan.SPECODE3 = cariKart.SPECODE3;
                        gerceekGuncellenecekOlan.SPECODE4 = cariKart.SPECODE4;
                        gerceekGuncellenecekOlan.SPECODE5 = cariKart.SPECODE5;
                        gerceekGuncellenecekOlan.POSTLABELCODE = cariKart.POSTLABELCODE;
                        gerceekGuncellenecekOlan.SENDERLABELCODE = cariKart.SENDERLABELCODE;
                        gerceekGuncellenecekOlan.POSTCODE = cariKart.POSTCODE;
                        // GetValueOrDefault means a null ACTIVE in the posted JSON is stored as
                        // the default of its type rather than null.
                        gerceekGuncellenecekOlan.ACTIVE = cariKart.ACTIVE.GetValueOrDefault(); // cari aktiflik pasiflik

                        //buraya kadar gercegi geruncellenecek olanı gerceek cariyle değiştirdim

                        cariKaydedildi = new BLL_CLCARD().Update(gerceekGuncellenecekOlan);
                    }
                }
                else
                {
                    cariKaydedildi = true;
                }

                // Upserts the card's single location keyed by CLCARD_ID. After an insert the id
                // comes from the saved card; after an update or for a location alone it is the
                // posted id.
                if (konumGuncellendi)
                {
                    int cariID = cariKart.LOGICALREF;
                    bool konumVarmi = true;
                    // Only the first location found for the card is read and updated, and a new
                    // row is added only when none exists.
                    MMX_CLCARD_LOCATION konumVarsaBulsun = new BLL_MMX_CLCARD_LOCATION().GetAll(a => a.CLCARD_ID == cariID).FirstOrDefault();
                    if (konumVarsaBulsun == null)
                    {
                        konumVarmi = false;
                        konumVarsaBulsun = new MMX_CLCARD_LOCATION();
                    }
                    // Only LAT and LNG are taken from the posted location; its other properties
                    // are ignored, and CLCARD_ID is always forced to the card's id.
                    konumVarsaBulsun.LAT = konumu.LAT;
                    konumVarsaBulsun.LNG = konumu.LNG;
                    konumVarsaBulsun.CLCARD_ID = cariID;
                    if (konumVarmi)
                    {
                        new BLL_MMX_CLCARD_LOCATION().Update(konumVarsaBulsun);
                    }
                    else
                    {
                        new BLL_MMX_CLCARD_LOCATION().Add(konumVarsaBulsun);
                    }
                }
                // The response carries cariKart: after an insert this is the object returned by
                // CariEkle; after an update it is the posted card with its id, not the reloaded
                // entity that was saved.
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;
                sonuc.SonucJSON = cariKart;
                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }
        /// <summary>
        /// Upserts locations for many cards from konum_json, a JSON list of ENT_CARI_KONUM items.
        /// Each item is looked up by CARI_ID and saved through its own Add or Update call before
        /// the next item is read. An exception partway through therefore reports 99 after earlier
        /// items were already passed to Add or Update.
        /// </summary>
        [HttpPost]
        public IHttpActionResult KonumEkleGuncelle()
        {
            try
            {
                List<ENT_CARI_KONUM> konumList = JsonConvert.DeserializeObject<List<ENT_CARI_KONUM>>(HttpContext.Current.Request.Form.Get("konum_json"));
                // A konum_json of null deserializes to a null list, and the foreach then throws
                // NullReferenceException, which is reported as 99.
                foreach (ENT_CARI_KONUM item in konumList)
                {
                    MMX_CLCARD_LOCATION konumDB = new BLL_MMX_CLCARD_LOCATION().GetAll(a => a.CLCARD_ID == item.CARI_ID).FirstOrDefault();
                    if (konumDB == null)
                    {
                        konumDB = new MMX_CLCARD_LOCATION();
                        konumDB.CLCARD_ID = item.CARI_ID;
                        // COORDS holds latitude at index 0 and longitude at index 1 as strings.
                        // They are parsed with the invariant culture, so the decimal separator
                        // must be a dot, as in 41.0082, whatever the server culture is. Fewer than
                        // two entries throws.
                        konumDB.LAT = Double.Parse(item.COORDS[0], CultureInfo.InvariantCulture);
                        konumDB.LNG = Double.Parse(item.COORDS[1], CultureInfo.InvariantCulture);
                        new BLL_MMX_CLCARD_LOCATION().Add(konumDB);
                    }
                    else
                    {
                        konumDB.LAT = Double.Parse(item.COORDS[0], CultureInfo.InvariantCulture);
                        konumDB.LNG = Double.Parse(item.COORDS[1], CultureInfo.InvariantCulture);
                        new BLL_MMX_CLCARD_LOCATION().Update(konumDB);
                    }
                }
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;
                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }
        /// <summary>
        /// Builds the account statement for the card in logo_cari_id through
        /// BLL_SP_CLEXTRE.CariExtre. trCodeArray is an optional JSON integer list that stays empty
        /// when absent, and firma_donem defaults to an empty string.
        /// </summary>
        [HttpPost]
        public IHttpActionResult CariExtre()
        {
            IslemSonucu sonuc = new IslemSonucu();
            try
            {

                int cariID = int.Parse(HttpContext.Current.Request.Form.Get("logo_cari_id"));
                string firmaDonem = "";
                List<int> trCodeArray = new List<int>();
                if (!String.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("trCodeArray")))
                {
                    trCodeArray = JsonConvert.DeserializeObject<List<int>>(HttpContext.Current.Request.Form.Get("trCodeArray"));
                }
                if (HttpContext.Current.Request.Form.Get("firma_donem") != null)
                {
                    firmaDonem = HttpContext.Current.Request.Form.Get("firma_donem");
                }
                var cariExtreList = new BLL_SP_CLEXTRE().CariExtre(cariID, trCodeArray, firmaDonem);
                sonuc.Sonuc = 1;
                sonuc.SonucJSON = cariExtreList;
                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }
        /// <summary>
        /// Detailed statement for one card. Unlike CariExtre it takes no transaction-code filter;
        /// firma_donem is still optional and defaults to an empty string.
        /// </summary>
        [HttpPost]
        public IHttpActionResult CariExtreDetayli()
        {
            IslemSonucu sonuc = new IslemSonucu();
            try
            {
                string firmaDonem = "";
                int cariID = int.Parse(HttpContext.Current.Request.Form.Get("logo_cari_id"));
                if (HttpContext.Current.Request.Form.Get("firma_donem") != null)
                {
                    firmaDonem = HttpContext.Current.Request.Form.Get("firma_donem");
                }
                var cariExtreList = new BLL_SP_CLEXTRE().CariExtreDetayli(cariID,firmaDonem);
                sonuc.Sonuc = 1;
                sonuc.SonucJSON = cariExtreList;
                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }
        /// <summary>
        /// Searches cards by text and a type value. type is parsed as Int16, so a value outside
        /// -32768 to 32767 throws OverflowException and the request returns 99.
        /// </summary>
        [HttpPost]
        public IHttpActionResult CariAra()
        {
            IslemSonucu sonuc = new IslemSonucu();
            try
            {
                Int16 type = Int16.Parse(HttpContext.Current.Request.Form.Get("type"));
                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                sonuc.Sonuc = 1;
                sonuc.SonucJSON = new OBREVIK.View.BLL_VW_CLCARD().CariAra(aranan, type);
                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }
        /// <summary>
        /// Records sync operations for customer cards on behalf of the current user. Processing
        /// starts only when mmx_add_clcards is present. In that case mmx_update_clcards must also
        /// be present, or deserializing its null value throws and the request returns 99.
        /// </summary>
        [HttpPost]
        public IHttpActionResult CariMmxOperations()
        {
            IslemSonucu sonuc = new IslemSonucu();
            try
            {
                // The user whose id tags the sync operations comes from
                // BLL_SABIT.KullaniciVeDepoGetir, not from the request.
                var kullaniciVeDepo = new BLL_SABIT().KullaniciVeDepoGetir();
                int USER = kullaniciVeDepo.Kullanici.ID;

                if (HttpContext.Current.Request.Form.Get("mmx_add_clcards") != null)
                {
                    List<int> mmx_update_clcards = JsonConvert.DeserializeObject<List<int>>(HttpContext.Current.Request.Form.Get("mmx_update_clcards"));
                    List<int> mmx_add_clcards = JsonConvert.DeserializeObject<List<int>>(HttpContext.Current.Request.Form.Get("mmx_add_clcards"));
                    // Updates are recorded before adds, and an empty list skips its call. Both
                    // lists go to MMX_CLIENT_SYNC_OPERATIONS with the CARI integration object and
                    // differ only in the operation type.
                    if (mmx_update_clcards.Count > 0)
                    {
                        new YardimciMetodlar().MMX_CLIENT_SYNC_OPERATIONS(mmx_update_clcards, USER, (int)Enums.IntegrationObject.CARI, Enums.OperationType.GUNCELLE);
                    }

                    if (mmx_add_clcards.Count > 0)
                    {
                        new YardimciMetodlar().MMX_CLIENT_SYNC_OPERATIONS(mmx_add_clcards, USER, (int)Enums.IntegrationObject.CARI, Enums.OperationType.EKLE);
                    }

                    sonuc.Sonuc = 1;
                    return Ok(sonuc);
                }
                else
                {
                    // Sonuc 2 tells the caller that nothing was processed because mmx_add_clcards
                    // was missing; this is distinct from both success and error.
                    sonuc.Sonuc = 2;
                    return Ok(sonuc);
                }
            }
            catch (Exception ex)
            {
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }

        /// <summary>
        /// Returns the integration card lists for the current user; the GzipCompression attribute
        /// applies to this action's response. Both lists ask for active cards filtered by the
        /// optional specode_2, one with list type Mmx_Olayim and one with Updated; a posted cari_id
        /// also adds that single card.
        /// </summary>
        [GzipCompression]
        [HttpPost]
        public IHttpActionResult Cariler()
        {
            IslemSonucu sonuc = new IslemSonucu();
            try
            {
                var kullaniciVeDepo = new BLL_SABIT().KullaniciVeDepoGetir();
                int USER = kullaniciVeDepo.Kullanici.ID;
                string specode_2 = HttpContext.Current.Request.Form.Get("specode_2");
                // -1 marks that no single card was requested, and in that case SP_CLCARD is left
                // at its initial value.
                int cariID = -1;
                if (HttpContext.Current.Request.Form.Get("cari_id") != null)
                {
                    cariID = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));
                }

                SP_ALL_CLCARD_LIST_FOR_INTEGRATION integrationCariler = new SP_ALL_CLCARD_LIST_FOR_INTEGRATION();
                // AsParallel followed by ToList runs through PLINQ without AsOrdered, so the list
                // order is not guaranteed to match the order the procedure returned.
                integrationCariler.SP_CLCARD_LIST_NON_INTEGRATION = new YardimciMetodlar().SP_CLCARD_LIST(new Parametre()
                {
                    PRM_ACTIVE = (short)Enums.CariAktiflik.Aktif,
                    PRM_CLIENT_ID = USER,
                    PRM_LIST_TYPE = (byte)Enums.CariList.Mmx_Olayim,
                    PRM_SEARCH = "",
                    PRM_SPECODE2 = specode_2
                }).AsParallel().ToList();

                integrationCariler.SP_CLCARD_LIST_UPDATED = new YardimciMetodlar().SP_CLCARD_LIST(new Parametre()
                {
                    PRM_ACTIVE = (short)Enums.CariAktiflik.Aktif,
                    PRM_CLIENT_ID = USER,
                    PRM_LIST_TYPE = (byte)Enums.CariList.Updated,
                    PRM_SEARCH = "",
                    PRM_SPECODE2 = specode_2
                }).AsParallel().ToList();

                if (cariID != -1)
                {
                    // Because this PLINQ query is unordered, if the procedure returned several
                    // rows for this card, the row FirstOrDefault picks is not guaranteed to be the
                    // procedure's first.
                    integrationCariler.SP_CLCARD = new YardimciMetodlar().SP_CLCARD_LIST(new Parametre()
                    {
                        PRM_ACTIVE = (short)Enums.CariAktiflik.Aktif,
                        PRM_CLIENT_ID = USER,
                        PRM_LIST_TYPE = (byte)Enums.CariList.Sadece_Bu_Cari,
                        PRM_SEARCH = "",
                        PRM_SPECODE2 = specode_2,
                        PRM_CLCARD_ID = cariID
                    }).AsParallel().FirstOrDefault();
                }


                sonuc.Sonuc = 1;
                sonuc.SonucJSON = integrationCariler;
                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }

        /// <summary>
        /// Fetches one card through the same stored-procedure path as Cariler, without PLINQ. With
        /// no cari_id the reply holds an empty SP_LG_CLCARD_Result, not null; if the procedure
        /// returns no row, FirstOrDefault gives null.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SpCariGetirID()
        {
            IslemSonucu sonuc = new IslemSonucu();
            try
            {
                var kullaniciVeDepo = new BLL_SABIT().KullaniciVeDepoGetir();
                int USER = kullaniciVeDepo.Kullanici.ID;
                string specode_2 = HttpContext.Current.Request.Form.Get("specode_2");
                int cariID = -1;
                if (HttpContext.Current.Request.Form.Get("cari_id") != null)
                {
                    cariID = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));
                }

                SP_LG_CLCARD_Result cari = new SP_LG_CLCARD_Result();
                if (cariID != -1)
                {
                    cari = new YardimciMetodlar().SP_CLCARD_LIST(new Parametre()
                    {
                        PRM_ACTIVE = (short)Enums.CariAktiflik.Aktif,
                        PRM_CLIENT_ID = USER,
                        PRM_LIST_TYPE = (byte)Enums.CariList.Sadece_Bu_Cari,
                        PRM_SEARCH = "",
                        PRM_SPECODE2 = specode_2,
                        PRM_CLCARD_ID = cariID
                    }).FirstOrDefault();
                }


                sonuc.Sonuc = 1;
                sonuc.SonucJSON = cari;
                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }
        /// <summary>
        /// Returns the risk data from BLL_CLRNUMS.riskBilgileriGetir for the posted cariID. On
        /// error the exception is placed in SonucJSON rather than SonucEx, so clients must look
        /// there.
        /// </summary>
        [HttpPost]
        public IHttpActionResult CariRiskLimitiGetir() 
        {
            IslemSonucu sonuc = new IslemSonucu();
            try
            {

                int cariID = int.Parse(HttpContext.Current.Request.Form.Get("cariID"));
                sonuc.Sonuc = 1;
                var riskVerileri = new BLL_CLRNUMS().riskBilgileriGetir(cariID);
                sonuc.SonucJSON = riskVerileri;
                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                sonuc.Sonuc = 99;
                sonuc.SonucJSON = ex;
                return Ok(sonuc);
            }
        }
        /// <summary>
        /// Passes the optional search text to BLL_CLCARD.GrupSirketleri and returns its result;
        /// errors also go in SonucJSON.
        /// </summary>
        [HttpPost]
        public IHttpActionResult GrupSirketleri()
        {
            IslemSonucu sonuc = new IslemSonucu();
            try
            {
                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                sonuc.Sonuc = 1;
                sonuc.SonucJSON = new BLL_CLCARD().GrupSirketleri(aranan);
                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                sonuc.Sonuc = 99;
                sonuc.SonucJSON = ex;
                return Ok(sonuc);
            }
        }

        /// <summary>
        /// Yearly report for one card. cari_id is required; specode2 may be absent and is then
        /// passed as null.
        /// </summary>
        [HttpPost]
        public IHttpActionResult CariYillikRapor()
        {
            IslemSonucu sonuc = new IslemSonucu();
            try
            {

                int cariID = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));
                string specode2 = HttpContext.Current.Request.Form.Get("specode2");

                // The CLTOTFIL parameter object carries only the card reference and the special
                // code; other parameters keep their defaults.
                OBREVIK.SP.Parametre.CLTOTFIL.Parametre prm = new OBREVIK.SP.Parametre.CLTOTFIL.Parametre();
                prm.PRM_CLCARD_REF = cariID;
                prm.PRM_CLCARD_SPECODE2 = specode2;
                List<MELVEREX.Entities.SP_CLTOTFIL_Result> gelen = new BLL_SP_CLTOTFIL().CariYillikRapor(prm);
                sonuc.SonucJSON = gelen;
                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                sonuc.Sonuc = 99;
                sonuc.SonucJSON = ex;
                return Ok(sonuc);
            }
        }

        /// <summary>
        /// Returns recent lines for one card, with the shape chosen by islem_turu. Modes 1 to 4
        /// build EntSonIslemler rows and fall through to the end, where the list is sent as a JSON
        /// string. Modes 5, 6 and 7 return grouped objects directly, and any other value returns
        /// the string "[]".
        /// </summary>
        [HttpPost]
        public IHttpActionResult MusteriBazliSonIslemler()
        {
            IslemSonucu sonuc = new IslemSonucu();
            try
            {
                // The default range is the last 90 days up to now; only modes 5 and 7 use these
                // dates.
                DateTime tarih1 = DateTime.Now.AddDays(-90);
                DateTime tarih2 = DateTime.Now;
                if (HttpContext.Current.Request.Form.Get("tarih1") != null)
                {
                    tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                }
                if (HttpContext.Current.Request.Form.Get("tarih2") != null)
                {
                    tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                }
                A_MODEL m = new A_MODEL(MELVEREX.BaseRepository.conStr);
                int cariID = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));
                // satir_sayisi is parsed for every mode even though only modes 2 and 4 use it, so
                // leaving it out makes any mode return 99.
                int satirSayisi = int.Parse(HttpContext.Current.Request.Form.Get("satir_sayisi"));

                string aranan = "";
                // altGrupTake caps how many price rows each group lists in modes 5 and 7; it
                // defaults to 5.
                int altGrupTake = 5;
                if (HttpContext.Current.Request.Form.Get("altGrupTake") != null) 
                {
                    altGrupTake = int.Parse(HttpContext.Current.Request.Form.Get("altGrupTake"));
                }
                if (HttpContext.Current.Request.Form.Get("aranan") != null)
                {
                    aranan = HttpContext.Current.Request.Form.Get("aranan");
                }
                int islemTuru = int.Parse(HttpContext.Current.Request.Form.Get("islem_turu"));
                List<EntSonIslemler> sonIslemlerler = new List<EntSonIslemler>();
                // Mode 1 takes the card's TRCODE 1 order header with the highest LOGICALREF and
                // copies its LINETYPE 0 lines.
                if (islemTuru == 1) //Siparisleri Ceker
                {
                    LG_001_01_ORFICHE ficheIst = m.LG_001_01_ORFICHE.Where(a => a.CLIENTREF == cariID && a.TRCODE == 1).OrderByDescending(a => a.LOGICALREF).FirstOrDefault();
                    if (ficheIst != null)
                    {
                        int siparisID = ficheIst.LOGICALREF;
                        List<LG_001_01_ORFLINE> lines = new BLL_ORFLINE().GetAll(a => a.CLIENTREF == cariID && a.ORDFICHEREF == siparisID && a.LINETYPE == 0).ToList();
                        foreach (LG_001_01_ORFLINE item in lines)
                        {
                            EntSonIslemler row = new EntSonIslemler();
                            // Each .Value on a nullable column throws InvalidOperationException
                            // when that column is null, which fails the whole request with 99
                            // rather than skipping the line.
                            row.ANA_BIRIM_DEGER = item.UINFO1.Value;
                            row.BIRIM_DEGER1 = item.UINFO2.Value;
                            row.BIRIM_FIYAT = item.PRICE.Value;
                            // In modes 1 to 4, DOVIZ_TURU is always 160 and the three discounts
                            // are always 0, whatever the source line holds.
                            row.DOVIZ_TURU = 160;
                            row.ISKONTO1 = 0;
                            row.ISKONTO2 = 0;
                            row.ISKONTO3 = 0;
                            row.KDV_DAHIL = item.VATINC.Value;
                            row.MIKTAR = item.AMOUNT.Value;
                            row.MIKTAR_BIRIM_DETAY_ID = item.UOMREF.Value;
                            row.MIKTAR_BIRIM_ID = item.USREF.Value;
                            row.SATIR_ACIKLAMA = item.LINEEXP;
                            row.STOK_ID = item.STOCKREF.Value;
                            row.KDV = item.VAT.Value;
                            sonIslemlerler.Add(row);
                        }
                    }
                }
                // Mode 2 takes the card's most recent satirSayisi order lines across all TRCODE 1
                // orders, ordered by LOGICALREF descending; a satir_sayisi of 0 gives an empty
                // list.
                if (islemTuru == 2) //Siparisten Son X Adet Ürünü Getirir
                {
                    List<LG_001_01_ORFLINE> lines = m.LG_001_01_ORFLINE.Where(a => a.CLIENTREF == cariID && a.TRCODE == 1 && a.LINETYPE == 0).OrderByDescending(a => a.LOGICALREF).Take(satirSayisi).ToList();
                    foreach (LG_001_01_ORFLINE item in lines)
                    {
                        EntSonIslemler row = new EntSonIslemler();
                        row.ANA_BIRIM_DEGER = item.UINFO1.Value;
                        row.BIRIM_DEGER1 = item.UINFO2.Value;
                        row.BIRIM_FIYAT = item.PRICE.Value;
                        row.DOVIZ_TURU = 160;
                        row.ISKONTO1 = 0;
                        row.ISKONTO2 = 0;
                        row.ISKONTO3 = 0;
                        row.KDV_DAHIL = item.VATINC.Value;
                        row.MIKTAR = item.AMOUNT.Value;
                        row.MIKTAR_BIRIM_DETAY_ID = item.UOMREF.Value;
                        row.MIKTAR_BIRIM_ID = item.USREF.Value;
                        row.SATIR_ACIKLAMA = item.LINEEXP;
                        row.STOK_ID = item.STOCKREF.Value;
                        row.KDV = item.VAT.Value;
                        sonIslemlerler.Add(row);
                    }
                }
                // Mode 3 takes the newest invoice with TRCODE 7 or 8 and copies its LINETYPE 0
                // lines. It is the only mode among 1 to 4 that also fills TARIH.
                if (islemTuru == 3) 
                {
                    LG_001_01_INVOICE faIst = m.LG_001_01_INVOICE.Where(a => a.CLIENTREF == cariID && (a.TRCODE == 7 || a.TRCODE == 8)).OrderByDescending(a => a.LOGICALREF).FirstOrDefault();
                    if (faIst != null)
                    {
                        int faturaID = faIst.LOGICALREF;
                        // These lines are matched by INVOICEREF and LINETYPE alone; the card
                        // filter is applied when the invoice header is chosen.
                        List<MELVEREX.Model.VW_001_01_STLINE> lines = new OBREVIK.View.BLL_VW_STLINE().GetAll(a => a.INVOICEREF == faturaID && a.LINETYPE == 0).ToList();
                        foreach (VW_001_01_STLINE item in lines)
                        {
                            EntSonIslemler row = new EntSonIslemler();
                            row.ANA_BIRIM_DEGER = item.UINFO1.Value;
                            row.BIRIM_DEGER1 = item.UINFO2.Value;
                            row.BIRIM_FIYAT = item.PRICE.Value;
                            row.DOVIZ_TURU = 160;
                            row.ISKONTO1 = 0;
                            row.ISKONTO2 = 0;
                            row.ISKONTO3 = 0;
                            row.KDV_DAHIL = item.VATINC.Value;
                            row.MIKTAR = item.AMOUNT.Value;
                            row.MIKTAR_BIRIM_DETAY_ID = item.UOMREF.Value;
                            row.MIKTAR_BIRIM_ID = item.USREF.Value;
                            row.SATIR_ACIKLAMA = item.LINEEXP;
                            row.STOK_ID = item.STOCKREF.Value;
                            row.KDV = item.VAT.Value;
                            row.TARIH = item.DATE_;
                            sonIslemlerler.Add(row);
                        }
                    }
                }

                // Mode 4 is mode 2's rule applied to invoice lines: the card's latest satirSayisi
                // lines with TRCODE 7 or 8 from the stock line view.
                if (islemTuru == 4) //Faturadan Son Satir X 
                {
                    List<VW_001_01_STLINE> lines = m.VW_001_01_STLINE.Where(a => a.CLIENTREF == cariID && a.LINETYPE == 0 && (a.TRCODE == 7 || a.TRCODE == 8)).OrderByDescending(a => a.LOGICALREF).Take(satirSayisi).ToList();
                    foreach (VW_001_01_STLINE item in lines)
                    {
                        EntSonIslemler row = new EntSonIslemler();
                        row.ANA_BIRIM_DEGER = item.UINFO1.Value;
                        row.BIRIM_DEGER1 = item.UINFO2.Value;
                        row.BIRIM_FIYAT = item.PRICE.Value;
                        row.DOVIZ_TURU = 160;
                        row.ISKONTO1 = 0;
                        row.ISKONTO2 = 0;
                        row.ISKONTO3 = 0;
                        row.KDV_DAHIL = item.VATINC.Value;
                        row.MIKTAR = item.AMOUNT.Value;
                        row.MIKTAR_BIRIM_DETAY_ID = item.UOMREF.Value;
                        row.MIKTAR_BIRIM_ID = item.USREF.Value;
                        row.SATIR_ACIKLAMA = item.LINEEXP;
                        row.STOK_ID = item.STOCKREF.Value;
                        row.KDV = item.VAT.Value;
                        sonIslemlerler.Add(row);
                    }

                }
                if (islemTuru == 5) //Faturalarda deneme burada
                {
                    // Loads into memory the card's priced invoice lines dated within the range,
                    // newest LOGICALREF first. When aranan is not empty, they are further limited
                    // to lines whose IS_DEFINITION contains it, ignoring letter case.
                    var loglst = m.VW_001_01_STLINE.Where(a => (aranan != string.Empty ? a.IS_DEFINITION.ToLower().Contains(aranan.ToLower()) : true) && a.PRICE > 0 && a.CLIENTREF == cariID && a.LINETYPE == 0 && (a.TRCODE == 7 || a.TRCODE == 8) && a.DATE_ >= tarih1 && a.DATE_ <= tarih2).OrderByDescending(a => a.LOGICALREF).ToList();
                    // Groups in memory by stock, unit, VAT, name and conversion values.
                    // Enumerable.GroupBy keeps the order in which keys first appear, so groups
                    // follow their newest line. Each group lists at most altGrupTake rows by date,
                    // with PRCURR 0 shown as 160. ISKONTO1_ORAN is the discount percentage against
                    // the unit net: PRICE 10, AMOUNT 4 and LINENET 36 give (10 - 9) * 100 / 10 =
                    // 10.
                    var list = loglst.GroupBy(c => new 
                    { 
                        STOCKREF = c.STOCKREF,  
                        UOMREF = c.UOMREF,
                        USREF = c.USREF,
                        VAT = c.VAT,
                        UNIT_NAME = c.UNIT_NAME,
                        IS_DEFINITION = c.IS_DEFINITION,
                        UINFO1 = c.UINFO1,
                        UINFO2 = c.UINFO2 }).
                        Select(b => new
                        {
                            STOCKREF = b.Key.STOCKREF,
                            UOMREF = b.Key.UOMREF,
                            USREF = b.Key.USREF,
                            UNIT_NAME = b.Key.UNIT_NAME,
                            IS_DEFINITION = b.Key.IS_DEFINITION,
                            VAT = b.Key.VAT,
                            UINFO1 = b.Key.UINFO1,
                            UINFO2 = b.Key.UINFO2,
                            ro = b.Select(a => new
                            {
                                PRICE = a.PRICE,
                                VARIANTREF = a.VARIANTREF,
                                IS_EXTXDISC  = false,
                                DATE_ = a.DATE_,
                                DOVIZ = a.DOVIZ,
                                VATINC = a.VATINC,
                                AMOUNT  = a.AMOUNT,
                                PRCURR = a.PRCURR == 0 ? (short)160 : a.PRCURR,
                                ISKONTO1_ORAN = a.PRICE > 0 ? (((a.PRICE - (a.LINENET / a.AMOUNT)) * 100) / a.PRICE) : 0,
                            }).OrderByDescending(a=>a.DATE_).Take(altGrupTake).ToList()


                        });
                    // list is a deferred Select over rows already in memory, so its projections
                    // run when the response is serialized, after this method has returned.
                    sonuc.SonucJSON = list;
                    sonuc.Sonuc = 1;
                    return Ok(sonuc);
                }

                // Mode 6 sums this calendar year's LINETYPE 0 lines with IOCODE 3 or 4 per stock
                // and unit. It ignores the date range, the price and satir_sayisi.
                if (islemTuru == 6) //Satirlar icin Carinin tum yillik toplami var ise getirir
                {
                    var loglst = m.VW_001_01_STLINE.Where(a => (aranan != string.Empty ? a.IS_DEFINITION.ToLower().Contains(aranan.ToLower()) : true) && a.CLIENTREF == cariID && a.LINETYPE == 0 && (a.IOCODE == 3 || a.IOCODE == 4) && a.DATE_.Value.Year == DateTime.Now.Year).ToList();
                    // Each group gets one sum per month plus ENDEKS as the year total. For
                    // example, 5 units in January and 3 in March give OCAK 5, MART 3, the other
                    // months 0 and ENDEKS 8.
                    var list = loglst.GroupBy(c => new { STOCKREF = c.STOCKREF, UOMREF = c.UOMREF, USREF = c.USREF, UNIT_NAME = c.UNIT_NAME, IS_DEFINITION = c.IS_DEFINITION, YEAR = c.DATE_.Value.Year }).
                        Select(g => new
                        {
                            STOCKREF = g.Key.STOCKREF,
                            UOMREF = g.Key.UOMREF,
                            USREF = g.Key.USREF,
                            UNIT_NAME = g.Key.UNIT_NAME,
                            IS_DEFINITION = g.Key.IS_DEFINITION,
                            OCAK = g.Sum(a => a.DATE_.Value.Month == 1 ? a.AMOUNT : 0),
                            SUBAT = g.Sum(a => a.DATE_.Value.Month == 2 ? a.AMOUNT : 0),
                            MART = g.Sum(a => a.DATE_.Value.Month == 3 ? a.AMOUNT : 0),
                            NISAN = g.Sum(a => a.DATE_.Value.Month == 4 ? a.AMOUNT : 0),
                            MAYIS = g.Sum(a => a.DATE_.Value.Month == 5 ? a.AMOUNT : 0),
                            HAZIRAN = g.Sum(a => a.DATE_.Value.Month == 6 ? a.AMOUNT : 0),
                            TEMMUZ = g.Sum(a => a.DATE_.Value.Month == 7 ? a.AMOUNT : 0),
                            AGUSTOS = g.Sum(a => a.DATE_.Value.Month == 8 ? a.AMOUNT : 0),
                            EYLUL = g.Sum(a => a.DATE_.Value.Month == 9 ? a.AMOUNT : 0),
                            EKIM = g.Sum(a => a.DATE_.Value.Month == 10 ? a.AMOUNT : 0),
                            KASIM = g.Sum(a => a.DATE_.Value.Month == 11 ? a.AMOUNT : 0),
                            ARALIK = g.Sum(a => a.DATE_.Value.Month == 12 ? a.AMOUNT : 0),
                            ENDEKS = g.Sum(a => a.AMOUNT),
                            YEAR = g.Key.YEAR
                        });
                    sonuc.SonucJSON = list;
                    sonuc.Sonuc = 1;
                    return Ok(sonuc);
                }
                // Mode 7 repeats mode 5 on the order line view, without a TRCODE filter. BIRIM_ADI
                // is exposed as UNIT_NAME so clients receive the same shape as in mode 5.
                if (islemTuru == 7) //Siparislerde deneme burada
                {
                    var siplst = m.VW_001_01_ORFLINE.Where(a => (aranan != string.Empty ? a.IS_DEFINITION.ToLower().Contains(aranan.ToLower()) : true) && a.PRICE > 0 && a.CLIENTREF == cariID && a.LINETYPE == 0 && a.DATE_ >= tarih1 && a.DATE_ <= tarih2).OrderByDescending(a => a.LOGICALREF).ToList();
                    var list = siplst.GroupBy(c => new
                        {
                            STOCKREF = c.STOCKREF,
                            UOMREF = c.UOMREF,
                            USREF = c.USREF,
                            VAT = c.VAT,
                            BIRIM_ADI = c.BIRIM_ADI,
                            IS_DEFINITION = c.IS_DEFINITION,
                            UINFO1 = c.UINFO1,
                            UINFO2 = c.UINFO2
                        }).
                        Select(b => new
                        {
                            STOCKREF = b.Key.STOCKREF,
                            UOMREF = b.Key.UOMREF,
                            USREF = b.Key.USREF,
                            UNIT_NAME = b.Key.BIRIM_ADI,
                            IS_DEFINITION = b.Key.IS_DEFINITION,
                            VAT = b.Key.VAT,
                            UINFO1 = b.Key.UINFO1,
                            UINFO2 = b.Key.UINFO2,
                            ro = b.Select(a => new
                            {
                                PRICE = a.PRICE,
                                VARIANTREF = a.VARIANTREF,
                                IS_EXTXDISC = false,
                                DATE_ = a.DATE_,
                                DOVIZ = a.DOVIZ,
                                VATINC = a.VATINC,
                                AMOUNT = a.AMOUNT,
                                PRCURR = a.PRCURR == 0 ? (short)160 : a.PRCURR,
                                ISKONTO1_ORAN = a.PRICE > 0 ? (((a.PRICE - (a.LINENET / a.AMOUNT)) * 100) / a.PRICE) : 0,
                            }).OrderByDescending(a => a.DATE_).Take(altGrupTake).ToList()
                        });
                    sonuc.SonucJSON = list;
                    sonuc.Sonuc = 1;
                    return Ok(sonuc);
                }
                // Modes 1 to 4 and unknown modes end here, and SonucJSON holds an already
                // serialized string, so the client receives JSON text inside the JSON reply.
                sonuc.SonucJSON = JsonConvert.SerializeObject(sonIslemlerler);
                sonuc.Sonuc = 1;
                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                sonuc.SonucEx = ex;
                sonuc.Sonuc = 99;
                return Ok(sonuc);
            }
        }
        /// <summary>
        /// Returns a list of the cards whose LOGICALREF equals cari_id, so a missing card gives an
        /// empty list rather than null.
        /// </summary>
        [HttpPost]
        public IHttpActionResult CariGetirID()
        {
            try
            {
                int cariID = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));
                IslemSonucu data = new IslemSonucu();
                data.Sonuc = 1;
                data.SonucJSON = new BLL_CLCARD().GetAll(a => a.LOGICALREF == cariID).ToList();
                return Ok(data);
            }
            catch (Exception ex)
            {
                IslemSonucu data = new IslemSonucu();
                data.Sonuc = 99;
                data.SonucJSON = ex;
                return Ok(data);
            }
        }

        /// <summary>
        /// Deserializes the posted card and returns the materialized result of
        /// BLL_CLCARD.CariSonEklenenKodGetir for it.
        /// </summary>
        [HttpPost]
        public IHttpActionResult CariSonEklenenKodGetir()
        {
            try
            {
                LG_001_CLCARD kart = JsonConvert.DeserializeObject<LG_001_CLCARD>(HttpContext.Current.Request.Form.Get("cariKart"));
                IslemSonucu data = new IslemSonucu();
                data.Sonuc = 1;
                data.SonucJSON = new BLL_CLCARD().CariSonEklenenKodGetir(kart).ToList();
                return Ok(data);
            }
            catch (Exception ex)
            {
                IslemSonucu data = new IslemSonucu();
                data.Sonuc = 99;
                data.SonucJSON = ex;
                return Ok(data);
            }
        }


        /// <summary>
        /// Exact match on CODE; the result is a list and can hold several cards or none.
        /// </summary>
        [HttpPost]
        public IHttpActionResult CariGetirKod()
        {
            try
            {
                string cariKodu = HttpContext.Current.Request.Form.Get("cari_kod");
                IslemSonucu data = new IslemSonucu();
                data.Sonuc = 1;
                data.SonucJSON = new BLL_CLCARD().GetAll(a => a.CODE == cariKodu).ToList();
                return Ok(data);
            }
            catch (Exception ex)
            {
                IslemSonucu data = new IslemSonucu();
                data.Sonuc = 99;
                data.SonucJSON = ex;
                return Ok(data);
            }
        }

        /// <summary>
        /// Returns only the LOGICALREF of the card with the lowest CODE among those with the given
        /// SPECODE. When none match, FirstOrDefault over integers yields 0.
        /// </summary>
        [HttpPost]
        public IHttpActionResult CariIDGetirSpecode()
        {
            try
            {
                string specode = HttpContext.Current.Request.Form.Get("specode");
                IslemSonucu data = new IslemSonucu();
                data.Sonuc = 1;
                data.SonucJSON = new BLL_CLCARD().GetAll(a => a.SPECODE == specode).OrderBy(a => a.CODE).Select(a => a.LOGICALREF).FirstOrDefault();
                return Ok(data);
            }
            catch (Exception ex)
            {
                IslemSonucu data = new IslemSonucu();
                data.Sonuc = 99;
                data.SonucJSON = ex;
                return Ok(data);
            }
        }

        /// <summary>
        /// One posted value is compared with both TAXNR and TCKNO, and the first card matching
        /// either comes back, or null when none does.
        /// </summary>
        [HttpPost]
        public IHttpActionResult CariGetirVknTCK()
        {
            try
            {
                string vergiNumarasi = HttpContext.Current.Request.Form.Get("VKN");
                IslemSonucu data = new IslemSonucu();
                data.Sonuc = 1;
                data.SonucJSON = new BLL_CLCARD().GetAll(a => a.TAXNR == vergiNumarasi || a.TCKNO == vergiNumarasi).FirstOrDefault();
                return Ok(data);
            }
            catch (Exception ex)
            {
                IslemSonucu data = new IslemSonucu();
                data.Sonuc = 99;
                data.SonucJSON = ex;
                return Ok(data);
            }
        }
        
        /// <summary>
        /// Emails an application to the address in firma_eposta with a fixed subject and an HTML
        /// body. Sonuc 1 means only that Send returned without throwing.
        /// </summary>
        [HttpPost]
        public IHttpActionResult BayilikBasvurusu()
        {
            try
            {
                string yetkili = HttpContext.Current.Request.Form.Get("yetkili");
                string eposta = HttpContext.Current.Request.Form.Get("basvuran_eposta");
                string telefon = HttpContext.Current.Request.Form.Get("tel");
                string basvuranFirmaUnvan = HttpContext.Current.Request.Form.Get("basvuran_firma_unvan");
                string gonderilecekEposta = HttpContext.Current.Request.Form.Get("firma_eposta");
                string aciklama = HttpContext.Current.Request.Form.Get("aciklama");

                IslemSonucu data = new IslemSonucu();
                data.Sonuc = 1;
                // Each posted value is HTML-encoded before it is placed in the body, so characters
                // such as < show as text instead of forming markup.
                new Mail().Send(gonderilecekEposta, "Bayilik başvurusu", "<span> FİRMA UNVANI:" + HttpUtility.HtmlEncode(basvuranFirmaUnvan) + "<br />YETKİLİ :" + HttpUtility.HtmlEncode(yetkili) + "<br />İLETİŞİM TEL :" + HttpUtility.HtmlEncode(telefon) + "<br />İLETİŞİM MAİL :" + HttpUtility.HtmlEncode(eposta) + "<br />KISA AÇIKLAMA :" + HttpUtility.HtmlEncode(aciklama) + "<br /></span>");
                return Ok(data);
            }
            catch (Exception ex)
            {
                IslemSonucu data = new IslemSonucu();
                data.Sonuc = 99;
                data.SonucJSON = ex;
                return Ok(data);
            }
        }

        #endregion
        #region M120Cariler
        /// <summary>
        /// Lists M120 view cards whose ACTIVE is 0 and whose INCHARGE3 and EMAILADDR are both
        /// non-null and non-empty; an empty aranan skips the name filter. take must still be
        /// present and numeric, or the request returns 99.
        /// </summary>
        [HttpPost]
        public IHttpActionResult M120Cariler()
        {
            try
            {
                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                int top = int.Parse(HttpContext.Current.Request.Form.Get("take"));

                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;
                List<VW_001_01_M120_CLCARD> cariler = new OBREVIK.View.BLL_VW_M120_CLCARD().GetAll(a => a.ACTIVE == 0 && (aranan == string.Empty ? true : a.DEFINITION_.ToUpper().Contains(aranan.ToUpper())) && (a.INCHARGE3 !=string.Empty && a.INCHARGE3!=null) && (a.EMAILADDR !=string.Empty && a.EMAILADDR != null)).ToList();
                sonuc.SonucJSON = cariler;
                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.SonucJSON = ex;
                return Ok(sonuc);
            }
        }

        /// <summary>
        /// Returns the blocked-item view rows for one card, read directly through a new A_MODEL
        /// context.
        /// </summary>
        [HttpPost]
        public IHttpActionResult YasakliUrunListesiniGetir()
        {
            try
            {
                A_MODEL model = new A_MODEL(MELVEREX.BaseRepository.conStr);
                int cariID = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;
                List<VW_001_MMX_CLIENT_BLOCK_ITEMS> yasakliList = model.VW_001_MMX_CLIENT_BLOCK_ITEMS.Where(a => a.CARI_ID == cariID).ToList();
                sonuc.SonucJSON = yasakliList;
                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.SonucJSON = ex;
                return Ok(sonuc);
            }
        }


        /// <summary>
        /// Replaces a card's whole blocked-item list: all existing rows for the card are
        /// batch-deleted, then the posted rows are batch-inserted. The delete has to come first,
        /// since running it after the insert would remove the new rows as well. Posting an empty
        /// list leaves the card with no entries.
        /// </summary>
        [HttpPost]
        public IHttpActionResult YasakliListeKaydet()
        {
            try
            {
                IslemSonucu sonuc = new IslemSonucu();
                int cariID = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));
                List<VW_001_MMX_CLIENT_BLOCK_ITEMS> yasaklanacaklar = JsonConvert.DeserializeObject<List<VW_001_MMX_CLIENT_BLOCK_ITEMS>>(HttpContext.Current.Request.Form.Get("yasakli_liste_json"));
                A_MODEL model = new A_MODEL(MELVEREX.BaseRepository.conStr);
                //silelim
                int resultDel = EFBatchOperation.For(model, model.MMX_CLIENT_BLOCK_ITEMS)
                    .Where(a => a.CARI_ID == cariID)
                    .Delete();

                //yeniden ekleyelim
                List<MMX_CLIENT_BLOCK_ITEMS> eklenecekler = new List<MMX_CLIENT_BLOCK_ITEMS>();
                foreach (VW_001_MMX_CLIENT_BLOCK_ITEMS yeni in yasaklanacaklar)
                {
                    MMX_CLIENT_BLOCK_ITEMS ekle = new MMX_CLIENT_BLOCK_ITEMS();
                    // Only ITEM_ID and KISITLAMA_TURU come from the posted rows. Every saved row
                    // gets a start of now and an end two years later, so saving the list again
                    // restarts the period of every entry.
                    ekle.BASLANGIC_TARIHI = DateTime.Now;
                    ekle.BITIS_TARIHI = DateTime.Now.AddYears(2);
                    ekle.CARI_ID = cariID;
                    ekle.ITEM_ID = yeni.ITEM_ID;
                    ekle.KISITLAMA_TURU = yeni.KISITLAMA_TURU;
                    eklenecekler.Add(ekle);
                }
                EFBatchOperation.For(model, model.MMX_CLIENT_BLOCK_ITEMS).InsertAll(eklenecekler);
                sonuc.Sonuc = 1;
                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.SonucJSON = ex;
                return Ok(sonuc);
            }
        }
        #endregion

        #region RiskLimitleri
        /// <summary>
        /// GET action returning the current user's risk-limit integration lists, one for Mmx_Olayim
        /// and one for Updated, built through BLL_SP_CLRNUMS.
        /// </summary>
        [HttpGet]
        public IHttpActionResult CariRiskLimitleri()
        {
            try
            {
                var kullaniciVeDepo = new BLL_SABIT().KullaniciVeDepoGetir();
                IslemSonucu sonuc = new IslemSonucu(); 
                int USER = kullaniciVeDepo.Kullanici.ID;
                SP_ALL_CLRNUMS_LIST_FOR_INTEGRATION integrationCariler = new SP_ALL_CLRNUMS_LIST_FOR_INTEGRATION(); 
                integrationCariler.SP_CLRNUMS_LIST_NON_INTEGRATION = new BLL_SP_CLRNUMS().CariRiskLimitleri(new OBREVIK.SP.Parametre.CLRNUMS.Parametre()
                { PRM_CLIENT_ID = USER, PRM_LIST_TYPE = (byte)Enums.CariRiskList.Mmx_Olayim });

                integrationCariler.SP_CLRNUMS_LIST_UPDATED = new BLL_SP_CLRNUMS().CariRiskLimitleri(new OBREVIK.SP.Parametre.CLRNUMS.Parametre()
                { PRM_CLIENT_ID = USER, PRM_LIST_TYPE = (byte)Enums.CariRiskList.Updated });

                sonuc.Sonuc = 1;
                sonuc.SonucJSON = integrationCariler;
                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                // On error the reply still carries an empty list container in SonucJSON, with the
                // exception in SonucEx, so clients that read the lists find the expected shape.
                sonuc.SonucJSON = new SP_ALL_CLRNUMS_LIST_FOR_INTEGRATION();
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }

        /// <summary>
        /// Same flow as CariMmxOperations but for the CARI_RISK integration object: mmx_add_clrnums
        /// triggers processing, mmx_update_clrnums must then be present too, updates are recorded
        /// before adds, and a missing trigger field gives Sonuc 2.
        /// </summary>
        [HttpPost]
        public IHttpActionResult RiskLimitiMmxOperations()
        {
            IslemSonucu sonuc = new IslemSonucu();
            try
            {
                var kullaniciVeDepo = new BLL_SABIT().KullaniciVeDepoGetir();
                int USER = kullaniciVeDepo.Kullanici.ID;
                if (HttpContext.Current.Request.Form.Get("mmx_add_clrnums") != null)
                {
                    List<int> mmx_update_clrnums = JsonConvert.DeserializeObject<List<int>>(HttpContext.Current.Request.Form.Get("mmx_update_clrnums"));
                    List<int> mmx_add_clrnums = JsonConvert.DeserializeObject<List<int>>(HttpContext.Current.Request.Form.Get("mmx_add_clrnums"));
                    if (mmx_update_clrnums.Count > 0)
                    {
                        new YardimciMetodlar().MMX_CLIENT_SYNC_OPERATIONS(mmx_update_clrnums, USER, (int)Enums.IntegrationObject.CARI_RISK, Enums.OperationType.GUNCELLE);
                    }

                    if (mmx_add_clrnums.Count > 0)
                    {
                        new YardimciMetodlar().MMX_CLIENT_SYNC_OPERATIONS(mmx_add_clrnums, USER, (int)Enums.IntegrationObject.CARI_RISK, Enums.OperationType.EKLE);
                    }
                    return Ok(sonuc);
                }
                else
                {
                    sonuc.Sonuc = 2;
                    return Ok(sonuc);
                }
            }
            catch (Exception ex)
            {
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }


        #endregion
    }
}
