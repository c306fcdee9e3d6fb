/*
 * Serves lookup and definition data over Web API, from warehouses, banks and units to routes,
 * drivers, and menu and language JSON files. Most actions read form fields, call a newly created
 * business-layer object and wrap the outcome in an IslemSonucu. When something throws, they set
 * Sonuc to 99 and attach the exception. Every action answers through Ok. The integration list
 * actions return their container directly on success, MarkaMmxOperations answers "1" or "0", and a
 * few actions have no try block. The file actions use KlasorIcinde to keep per-setting folders
 * under their asset root.
 */
using MELVEREX.Entities;
using MELVEREX.Entities.Objects;
using MELVEREX.Model;
using MELVEREX.Modeller;
using OBREVIK;
using OBREVIK.SP;
using OBREVIK.View;
using PL_WEB_API.Araclar;
using PL_WEB_API.Enums;
using PL_WEB_API.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using NReco.PdfGenerator;
using OBREVIK.Base;
using System.Data;
using System.Resources;
using MELVEREX;

namespace PL_WEB_API.Controllers.M320
{
    /// <summary>
    /// AuthorizeAttribute applies to every action in this controller, so a request without an
    /// authenticated principal is refused before any action body runs.
    /// </summary>
    [Authorize]
    public class TanimlamalarController : ApiController
    {

        /// <summary>
        /// Returns the warehouses whose FIRMNR equals the configured firm number. FirmaNo is parsed
        /// as a short inside the try, so a non-numeric value, or one above 32767, ends as Sonuc 99
        /// with the exception in SonucEx. Sonuc is not set on success, unlike the actions that
        /// initialise it to 1.
        /// </summary>
        [HttpGet]
        public IHttpActionResult Depolar()
        {
            MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu();
            try
            {
                short firmaNumarasi = short.Parse(BaseRepository.firmaConfig.FirmaNo);
                List<MELVEREX.Model.L_CAPIWHOUSE> depolar = new OBREVIK.BLL_L_CAPIWHOUSE().GetAll(x => x.FIRMNR == firmaNumarasi).ToList();
                islem.SonucJSON = depolar;
                return Ok(islem);
            }
            catch (Exception ex)
            {
                islem.Sonuc = 99;
                islem.SonucEx = ex;
                return Ok(islem);
            }
        }

        /// <summary>
        /// Sends bank cards and bank accounts together in one LS_BANKA, both filtered on ACTIVE
        /// equal to 0, so the client gets both lists from one call. If either query throws, neither
        /// list is returned.
        /// </summary>
        [HttpGet]
        public IHttpActionResult Bankalar()
        {
            MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu();
            try
            {
                List<MELVEREX.Model.LG_001_BNCARD> bankalar = new OBREVIK.BLL_BNCARD().GetAll(x => x.ACTIVE == 0).ToList();
                List<MELVEREX.Model.LG_001_BANKACC> bankalarHesap = new OBREVIK.BLL_BANKACC().GetAll(x => x.ACTIVE == 0).ToList();
                LS_BANKA bankaDetaylari = new LS_BANKA();
                bankaDetaylari.BankaHesapListesi = bankalarHesap;
                bankaDetaylari.BankaListesi = bankalar;
                islem.SonucJSON = bankaDetaylari;
                return Ok(islem);
            }
            catch (Exception ex)
            {
                islem.Sonuc = 99;
                islem.SonucEx = ex;
                return Ok(islem);
            }
        }

        /// <summary>
        /// Looks up one bank account by the posted Id among rows with ACTIVE 0. A missing or
        /// non-numeric Id makes int.Parse throw and yields Sonuc 99. An Id with no matching row is
        /// not an error: FirstOrDefault simply leaves SonucJSON null.
        /// </summary>
        [HttpPost]
        public IHttpActionResult BankaGetirId()
        {
            MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu();
            try
            {
                int bankaHesapId = int.Parse(HttpContext.Current.Request.Form.Get("Id"));
                MELVEREX.Model.LG_001_BANKACC bankaDetayi = new OBREVIK.BLL_BANKACC().GetAll(x => x.ACTIVE == 0 && x.LOGICALREF == bankaHesapId).FirstOrDefault();
                islem.SonucJSON = bankaDetayi;
                return Ok(islem);
            }
            catch (Exception ex)
            {
                islem.Sonuc = 99;
                islem.SonucEx = ex;
                return Ok(islem);
            }
        }

        /// <summary>
        /// Returns terminal records from the YAZARKASA view, keyed by bank account reference. The
        /// shape of SonucJSON depends on the input. A positive bankAccRef gives a single record or
        /// null, while 0 or any negative value gives the full list, so callers must handle both
        /// shapes.
        /// </summary>
        [HttpPost]
        public IHttpActionResult BankaMIDGetir()
        {
            // Sonuc starts at 1, so the single return at the end reports success unless the catch
            // overwrites it with 99.
            MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu { Sonuc = 1 };
            try
            {
                int bankAccRef = int.Parse(HttpContext.Current.Request.Form.Get("bankAccRef"));
                if (bankAccRef > 0)
                {
                    islem.SonucJSON = new OBREVIK.View.BLL_MMX_YAZARKASA().GetAll(x => x.BANK_ACC_REF == bankAccRef).FirstOrDefault();
                }
                else
                {
                    islem.SonucJSON = new OBREVIK.View.BLL_MMX_YAZARKASA().GetAll().ToList();

                }

            }
            catch (Exception ex)
            {
                islem.Sonuc = 99;
                islem.SonucEx = ex;
            }
            return Ok(islem);
        }

        /// <summary>
        /// Deserialises the posted bankaJson into a terminal record, passes it to EkleGuncelle and
        /// returns that call's result.
        /// </summary>
        [HttpPost]
        public IHttpActionResult BankaMIDEkleGuncelle()
        {
            MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu { Sonuc = 1 };
            // Created before the try so the catch can still read MID. If deserialisation fails,
            // this variable still holds this fresh default instance, not the posted data.
            MELVEREX.MMX_001_YAZARKASA bank = new MMX_001_YAZARKASA();
            try
            {
                string bankaJson = HttpContext.Current.Request.Form.Get("bankaJson");
                bank = JsonConvert.DeserializeObject<MELVEREX.MMX_001_YAZARKASA>(bankaJson);
                islem.SonucJSON = new OBREVIK.View.BLL_MMX_YAZARKASA().EkleGuncelle(bank);
            }
            catch (Exception ex)
            {
                // On failure, SonucJSON carries, as a string, how many stored rows share the
                // record's MID; for example "1" means a row with that MID already exists. This
                // query runs inside the catch, so if it throws too, the exception leaves the
                // action unhandled.
                islem.SonucJSON = new OBREVIK.View.BLL_MMX_YAZARKASA().Count(x => x.MID == bank.MID).ToString();
                islem.Sonuc = 99;
                islem.SonucEx = ex;
            }
            return Ok(islem);
        }

        /// <summary>
        /// Returns the category list from BLL_SP_ITEMS.KategoriListesi unchanged.
        /// </summary>
        [HttpGet]
        public IHttpActionResult KategoriListesi()
        {
            var islem = new MELVEREX.Entities.IslemSonucu();
            try
            {
                var kategoriListesi = new BLL_SP_ITEMS().KategoriListesi();
                islem.SonucJSON = kategoriListesi;
                return Ok(islem);
            }
            catch (Exception ex)
            {
                islem.Sonuc = 99;
                islem.SonucEx = ex;
                return Ok(islem);
            }
        }

        /// <summary>
        /// Returns every unit-set line row, with no filter.
        /// </summary>
        [HttpGet]
        public IHttpActionResult MiktarBirimDetaylari()
        {
            MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu();
            try
            {
                List<MELVEREX.Model.LG_001_UNITSETL> birimSetDetaylari = new BLL_UNITSET_L().GetAll().ToList();
                islem.SonucJSON = birimSetDetaylari;
                return Ok(islem);
            }
            catch (Exception ex)
            {
                islem.Sonuc = 99;
                islem.SonucEx = ex;
                return Ok(islem);
            }
        }
        /// <summary>
        /// Returns unit sets and their lines together, so one request supplies both lists.
        /// </summary>
        [HttpGet]
        public IHttpActionResult MiktarBirimleriVeDetaylari()
        {
            MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu();
            try
            {
                List<MELVEREX.Model.LG_001_UNITSETL> birimSetDetaylari = new BLL_UNITSET_L().GetAll().ToList();
                List<MELVEREX.Model.LG_001_UNITSETF> birimler = new BLL_UNITSET_F().GetAll().ToList();
                // The anonymous property names birimler and birimSetDetaylari become the JSON keys
                // the client reads, so renaming these locals changes the response.
                islem.SonucJSON = new { birimler, birimSetDetaylari };
                return Ok(islem);
            }
            catch (Exception ex)
            {
                islem.Sonuc = 99;
                islem.SonucEx = ex;
                return Ok(islem);
            }
        }

        /// <summary>
        /// Returns all rows of the currency type view.
        /// </summary>
        [HttpGet]
        public IHttpActionResult DovizCinsleri()
        {
            MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu();
            try
            {
                List<VW_MMX_001_CURRENCY_TYPE> dovizler = new BLL_VW_MMX_CURRENCYTYPE().GetAll().ToList();
                islem.SonucJSON = dovizler;
                return Ok(islem);
            }
            catch (Exception ex)
            {
                islem.Sonuc = 99;
                islem.SonucEx = ex;
                return Ok(islem);
            }
        }

        /// <summary>
        /// Queues brand synchronisation for the current user. Both form fields are comma-separated
        /// id lists. Ids from mmx_add_marka are sent with OperationType.EKLE and ids from
        /// mmx_update_marka with OperationType.GUNCELLE, each only when its list is non-empty.
        /// Empty segments are skipped, so "3,,5," yields 3 and 5. Success returns the string "1"
        /// and any failure returns "0", never an IslemSonucu. Failures include a missing field,
        /// whose Split is called on null, and a non-numeric id.
        /// </summary>
        [HttpPost]
        public IHttpActionResult MarkaMmxOperations()
        {
            try
            {
                // If KullaniciVeDepoGetir yields no user, the dereference below throws and the
                // catch returns "0".
                KullaniciVeDepo KullaniciVeDepo = new BLL_SABIT().KullaniciVeDepoGetir();
                int kullaniciId = KullaniciVeDepo.Kullanici.ID;
                List<int> updatedId = new List<int>();
                List<int> newVatList = new List<int>();
                // Despite the variable names, this array holds the add list and feeds newVatList.
                // newlList below holds the update list and feeds updatedId.
                string[] updatedList = HttpContext.Current.Request.Form.Get("mmx_add_marka").Split(',');
                string[] newlList = HttpContext.Current.Request.Form.Get("mmx_update_marka").Split(',');
                foreach (var item in updatedList)
                {
                    if (item != string.Empty)
                    {
                        newVatList.Add(int.Parse(item));
                    }
                }
                foreach (var item in newlList)
                {
                    if (item != string.Empty)
                    {
                        updatedId.Add(int.Parse(item));
                    }

                }
                // The update batch is sent before the add batch. Both calls pass the same user id
                // and the constant 7. If the first call throws, the second is not made and the
                // action returns "0".
                if (updatedId.Count > 0)
                    new YardimciMetodlar().MMX_CLIENT_SYNC_OPERATIONS(updatedId, kullaniciId, 7, OperationType.GUNCELLE);
                if (newVatList.Count > 0)
                    new YardimciMetodlar().MMX_CLIENT_SYNC_OPERATIONS(newVatList, kullaniciId, 7, OperationType.EKLE);
                return Ok("1");
            }
            catch (Exception)
            {
                return Ok("0");
            }

        }

        /// <summary>
        /// Reads the menu definition JSON for the posted settingName from that setting's own folder
        /// under /assets/static. On first use it creates the folder and copies the shared
        /// menu.listesi.json into it. Failures return Sonuc 99 with the exception in SonucJSON
        /// rather than SonucEx.
        /// </summary>
        [HttpPost]
        public IHttpActionResult MenuListesi()
        {
            string settingName = HttpContext.Current.Request.Form.Get("settingName");
            try
            {


                // A null or empty settingName maps to the static root itself. That path passes the
                // containment check below, because KlasorIcinde accepts a path equal to its base,
                // so the shared menu.listesi.json is read directly.
                var sharedFolder = HttpContext.Current.Server.MapPath("/assets/static/" + settingName);
                // Rejects a settingName that resolves outside /assets/static, such as one
                // containing ..\ segments, before any directory is created.
                if (!KlasorIcinde(HttpContext.Current.Server.MapPath("/assets/static/"), sharedFolder))
                {
                    throw new ArgumentException("settingName");
                }
                // Seeding happens only when the folder is missing. If the folder exists without
                // menu.listesi.json, the StreamReader below throws FileNotFoundException and the
                // action reports Sonuc 99.
                if (!Directory.Exists(sharedFolder))
                {
                    // Eğer varsayılan ayar klasörü yoksa oluştur.
                    Directory.CreateDirectory(sharedFolder);
                    // Varsayılan ayarları kopyala.
                    File.Copy(HttpContext.Current.Server.MapPath("/assets/static/menu.listesi.json"), Path.Combine(sharedFolder, "menu.listesi.json"));
                }
                System.IO.StreamReader sr = new System.IO.StreamReader(Path.Combine(sharedFolder, "menu.listesi.json"));
                var json = sr.ReadToEnd();
                sr.Close();
                MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu();
                islem.Sonuc = 1;
                // Deserialising without a target type yields a JSON token tree, so the file
                // content reaches the client as JSON rather than as one quoted string.
                islem.SonucJSON = JsonConvert.DeserializeObject(json);
                return Ok(islem);
            }
            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu();
                islem.Sonuc = 99;
                islem.SonucJSON = ex;
                return Ok(islem);
            }
        }

        /// <summary>
        /// Gathers two unit-set lists for the current user through BirimSetListesi. PRM_LIST_TYPE 1
        /// fills the non-integration list and PRM_LIST_TYPE 4 fills the updated list, and
        /// SP_UNITSETF gets an empty result object. On success the container is returned directly,
        /// not inside IslemSonucu. A failure returns an IslemSonucu with Sonuc 99 and the exception
        /// in SonucJSON, so the response shape itself tells success from failure.
        /// </summary>
        [HttpGet]
        public IHttpActionResult BirimSetListesi()
        {

            try
            {
                // If no user is returned here, the dereference throws and the action answers with
                // Sonuc 99.
                KullaniciVeDepo KullaniciVeDepo = new BLL_SABIT().KullaniciVeDepoGetir();
                int kullaniciId = KullaniciVeDepo.Kullanici.ID;
                SP_ALL_UNITSETF_FOR_INTEGRATION sp_ALL_UNITSETF = new SP_ALL_UNITSETF_FOR_INTEGRATION();
                OBREVIK.SP.Parametre.UNITSETF.Parametre parametre1 = new OBREVIK.SP.Parametre.UNITSETF.Parametre
                {
                    PRM_CLIENT_ID = kullaniciId,
                    PRM_LIST_TYPE = 1
                };
                OBREVIK.SP.Parametre.UNITSETF.Parametre parametre2 = new OBREVIK.SP.Parametre.UNITSETF.Parametre
                {
                    PRM_CLIENT_ID = kullaniciId,
                    PRM_LIST_TYPE = 4
                };

                sp_ALL_UNITSETF.SP_UNITSETF_LIST_NON_INTEGRATION = new BLL_SP_UNITSETF().BirimSetListesi(parametre1);
                sp_ALL_UNITSETF.SP_UNITSETF_LIST_UPDATED = new BLL_SP_UNITSETF().BirimSetListesi(parametre2);
                sp_ALL_UNITSETF.SP_UNITSETF = new SP_001_LG_UNITSETF_Result();
                return Ok(sp_ALL_UNITSETF);
            }
            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu();
                islem.Sonuc = 99;
                islem.SonucJSON = ex;
                return Ok(islem);
            }
        }

        /// <summary>
        /// Follows the same pattern as BirimSetListesi for brands. List types 1 and 4 fill the
        /// non-integration and updated brand lists, SP_MARK is an empty SP_LG_MARKS_Result, and
        /// only failures are wrapped in IslemSonucu.
        /// </summary>
        [HttpGet]
        public IHttpActionResult MarkaListesi()
        {

            try
            {
                KullaniciVeDepo KullaniciVeDepo = new BLL_SABIT().KullaniciVeDepoGetir();
                int kullaniciId = KullaniciVeDepo.Kullanici.ID;
                SP_ALL_MARK_FOR_INTEGRATION sp_ALL_MARK = new SP_ALL_MARK_FOR_INTEGRATION();
                OBREVIK.SP.Parametre.MARK.Parametre parametre1 = new OBREVIK.SP.Parametre.MARK.Parametre
                {
                    PRM_CLIENT_ID = kullaniciId,
                    PRM_LIST_TYPE = 1
                };
                OBREVIK.SP.Parametre.MARK.Parametre parametre2 = new OBREVIK.SP.Parametre.MARK.Parametre
                {
                    PRM_CLIENT_ID = kullaniciId,
                    PRM_LIST_TYPE = 4
                };
                sp_ALL_MARK.SP_MARKS_LIST_NON_INTEGRATION = new BLL_SP_MARK().MarkaListesi(parametre1);
                sp_ALL_MARK.SP_MARKS_LIST_UPDATED = new BLL_SP_MARK().MarkaListesi(parametre2);
                sp_ALL_MARK.SP_MARK = new SP_LG_MARKS_Result();
                return Ok(sp_ALL_MARK);
            }
            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu();
                islem.Sonuc = 99;
                islem.SonucJSON = ex;
                return Ok(islem);
            }
        }

        /// <summary>
        /// Follows the same pattern for unit-set lines through BirimSetDetayListesi, with list
        /// types 1 and 4 and an empty SP_001_LG_UNITSETL_Result in SP_UNITSETL.
        /// </summary>
        [HttpGet]
        public IHttpActionResult BirimSetDetayListesi()
        {

            try
            {
                KullaniciVeDepo KullaniciVeDepo = new BLL_SABIT().KullaniciVeDepoGetir();
                int kullaniciId = KullaniciVeDepo.Kullanici.ID;
                SP_ALL_UNITSETL_FOR_INTEGRATION sp_ALL_UNITSETL = new SP_ALL_UNITSETL_FOR_INTEGRATION();
                OBREVIK.SP.Parametre.UNITSETL.Parametre parametre1 = new OBREVIK.SP.Parametre.UNITSETL.Parametre
                {
                    PRM_CLIENT_ID = kullaniciId,
                    PRM_LIST_TYPE = 1
                };
                OBREVIK.SP.Parametre.UNITSETL.Parametre parametre2 = new OBREVIK.SP.Parametre.UNITSETL.Parametre
                {
                    PRM_CLIENT_ID = kullaniciId,
                    PRM_LIST_TYPE = 4
                };

                sp_ALL_UNITSETL.SP_UNITSETL_LIST_NON_INTEGRATION = new BLL_SP_UNITSETL().BirimSetDetayListesi(parametre1);
                sp_ALL_UNITSETL.SP_UNITSETL_LIST_UPDATED = new BLL_SP_UNITSETL().BirimSetDetayListesi(parametre2);
                sp_ALL_UNITSETL.SP_UNITSETL = new SP_001_LG_UNITSETL_Result();
                return Ok(sp_ALL_UNITSETL);
            }
            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu();
                islem.Sonuc = 99;
                islem.SonucJSON = ex;
                return Ok(islem);
            }
        }

        /// <summary>
        /// Returns cash box view rows for the posted kasa_id. There is no try block, so a missing
        /// or non-numeric kasa_id propagates out of the action instead of producing a Sonuc 99
        /// result.
        /// </summary>
        [HttpPost]
        public IHttpActionResult KasaListesi()
        {
            int kasaID = int.Parse(HttpContext.Current.Request.Form.Get("kasa_id"));
            // The conditional operator binds looser than &&. So kasa_id -1 returns every row
            // regardless of ACTIVE, while any other id returns only the row with that LOGICALREF
            // and ACTIVE 0. For example, kasa_id 12 gives an empty list when row 12 is inactive.
            List<VW_001_KSCARD> kasalar = new OBREVIK.View.BLL_VW_KSCARD().GetAll(a => kasaID == -1 ? true : a.LOGICALREF == kasaID && a.ACTIVE == (short)0).ToList();
            MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu();
            islem.SonucJSON = kasalar;
            islem.Sonuc = 1;
            return Ok(islem);
        }
        /// <summary>
        /// Returns the cash balance rows from GetCsBalance with Sonuc 1. There is no try block, so
        /// any exception propagates out of the action.
        /// </summary>
        [HttpGet]
        public IHttpActionResult KasaBakiye()
        {
            OBREVIK.View.BLL_VW_CSHTOTS bll_view_cshtots = new OBREVIK.View.BLL_VW_CSHTOTS();
            List<VW_001_01_CSHTOTS> list = bll_view_cshtots.GetCsBalance();
            MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu();
            islem.Sonuc = 1;
            islem.SonucJSON = list;
            return Ok(islem);
        }

        /// <summary>
        /// Returns the language resource JSON for the posted culture, read from the settingName's
        /// folder under /assets/M120DilDosyalari; the folder is created and seeded on first use.
        /// Any failure falls back to the shared tr.json, including an unknown culture or a path
        /// outside the folder. In that case Sonuc stays 1 and the exception goes in SonucEx, so
        /// callers receive content even when the requested file was not read.
        /// </summary>
        [HttpPost]
        public IHttpActionResult DilKaynaklariGetirCulture()
        {
            MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu();
            try
            {
                string settingName = HttpContext.Current.Request.Form.Get("settingName");
                string culture = HttpContext.Current.Request.Form.Get("culture");
                var sharedFolder = HttpContext.Current.Server.MapPath("/assets/M120DilDosyalari/" + settingName);
                if (!KlasorIcinde(HttpContext.Current.Server.MapPath("/assets/M120DilDosyalari/"), sharedFolder))
                {
                    throw new ArgumentException("settingName");
                }
                // First use copies every file at the top level of the shared language folder into
                // the new folder, overwriting same-named files. Subfolders, including other
                // settings' folders, are not copied, because GetFiles lists files only.
                if (!Directory.Exists(sharedFolder))
                {
                    // Eğer varsayılan ayar klasörü yoksa oluştur.
                    Directory.CreateDirectory(sharedFolder);

                    // Varsayılan ayarları kopyala.
                    var sharedSettingsPath = HttpContext.Current.Server.MapPath("/assets/M120DilDosyalari/");
                    var files = Directory.GetFiles(sharedSettingsPath);

                    foreach (var file in files)
                    {
                        var fileName = Path.GetFileName(file);
                        var targetFilePath = Path.Combine(sharedFolder, fileName);
                        File.Copy(file, targetFilePath, true);
                    }
                }

                // The culture is appended as a file name; for example "en" gives
                // sharedFolder\en.json. A culture such as ..\x resolves outside the folder and is
                // rejected by the check below. A null culture reads a file named ".json".
                var filePath = Path.Combine(sharedFolder, culture + ".json");
                if (!KlasorIcinde(sharedFolder, filePath))
                {
                    throw new ArgumentException("culture");
                }
                using (var sr = new StreamReader(filePath))
                {
                    islem.SonucJSON = JsonConvert.DeserializeObject(sr.ReadToEnd());
                }
                islem.Sonuc = 1;
                return Ok(islem);
            }
            catch (Exception ex)
            {
                islem.Sonuc = 1;
                islem.SonucEx = ex;
                // This fallback read sits outside any try, so if tr.json itself cannot be read,
                // the exception leaves the action unhandled.
                using (System.IO.StreamReader sr = new System.IO.StreamReader(HttpContext.Current.Server.MapPath("/assets/M120DilDosyalari/tr.json")))
                {
                    islem.SonucJSON = JsonConvert.DeserializeObject(sr.ReadToEnd());
                }
                return Ok(islem);
            }
        }

        /// <summary>
        /// Describes the available languages. Digerleri is the parsed contents.json. Kaynaklar
        /// holds the name of every other top-level file with ".json" removed, so en.json and
        /// tr.json give ["en", "tr"]. The exclusion is a case-sensitive name match, and Replace
        /// strips every occurrence of ".json" in a name.
        /// </summary>
        [HttpGet]
        public IHttpActionResult DilListesi()
        {
            try
            {
                var dizin = new DirectoryInfo(HttpContext.Current.Server.MapPath("/assets/M120DilDosyalari"));
                var filesInFolder = dizin.GetFiles().ToList();
                // contents.json is opened before the list is built. So a missing contents.json
                // sends the whole action to the catch with Sonuc 99, even when language files
                // exist.
                using (var sr = new StreamReader(HttpContext.Current.Server.MapPath("/assets/M120DilDosyalari/contents.json")))
                {
                    var jsonsOnly = filesInFolder.Where(a => a.Name != "contents.json").ToList();
                    MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu();
                    islem.Sonuc = 1;
                    islem.SonucJSON = new { Digerleri = JsonConvert.DeserializeObject(sr.ReadToEnd()), Kaynaklar = jsonsOnly.Select(a => a.Name.Replace(".json", "")).ToList() };
                    return Ok(islem);
                }
            }
            catch (Exception ex)
            {

                MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu();
                islem.Sonuc = 99;
                islem.SonucJSON = ex;
                return Ok(islem);
            }
        }

        /// <summary>
        /// Returns the L_CITY set from a new A_MODEL opened on BaseRepository.conStr.
        /// </summary>
        [HttpGet]
        public IHttpActionResult SehirListesi()
        {
            try
            {
                A_MODEL CapiModel = new A_MODEL(BaseRepository.conStr);
                MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu();
                islem.Sonuc = 1;
                islem.SonucJSON = CapiModel.L_CITY;
                return Ok(islem);
            }
            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu();
                islem.Sonuc = 99;
                islem.SonucJSON = ex;
                return Ok(islem);
            }
        }
        /// <summary>
        /// Returns the towns whose CTYREF equals the posted cityId. A missing or non-numeric cityId
        /// yields Sonuc 99.
        /// </summary>
        [HttpPost]
        public IHttpActionResult IlceListesi()
        {
            try
            {
                A_MODEL CapiModel = new A_MODEL(BaseRepository.conStr);
                int cityId = int.Parse(HttpContext.Current.Request.Form.Get("cityId"));
                MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu();
                islem.Sonuc = 1;
                // Where is deferred, so the town query runs when the response is serialised after
                // this method returns. A failure at that point is not caught by this try.
                islem.SonucJSON = CapiModel.L_TOWN.Where(a => a.CTYREF == cityId);
                return Ok(islem);
            }
            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu();
                islem.Sonuc = 99;
                islem.SonucJSON = ex;
                return Ok(islem);
            }
        }

        /// <summary>
        /// Returns all trade groups. ToList runs the query inside the try, so database errors here
        /// become Sonuc 99.
        /// </summary>
        [HttpGet]
        public IHttpActionResult TicariIslemGruplari()
        {
            try
            {
                A_MODEL CapiModel = new A_MODEL(BaseRepository.conStr);
                MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu();
                islem.Sonuc = 1;
                islem.SonucJSON = CapiModel.L_TRADGRP.ToList();
                return Ok(islem);
            }
            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu();
                islem.Sonuc = 99;
                islem.SonucJSON = ex;
                return Ok(islem);
            }
        }

        /// <summary>
        /// Returns cash cards with ACTIVE 0 from BLL_KSCARD rather than from the view KasaListesi
        /// reads, and never includes inactive rows.
        /// </summary>
        [HttpGet]
        public IHttpActionResult Kasalar()
        {
            try
            {
                MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu();
                islem.SonucJSON = new OBREVIK.BLL_KSCARD().GetAll(a => a.ACTIVE == 0).ToList();
                islem.Sonuc = 1;
                return Ok(islem);
            }
            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu();
                islem.SonucEx = ex;
                islem.Sonuc = 99;
                return Ok(islem);
            }
        }

        /// <summary>
        /// Returns the business-unit list from IsyeriListesi with Sonuc 1, or Sonuc 99 with the
        /// exception in SonucEx.
        /// </summary>
        [HttpGet]
        public IHttpActionResult Isyerleri()
        {
            try
            {
                MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu();
                islem.SonucJSON = new OBREVIK.BLL_CAPIDIV().IsyeriListesi();
                islem.Sonuc = 1;
                return Ok(islem);
            }
            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu();
                islem.SonucEx = ex;
                islem.Sonuc = 99;
                return Ok(islem);
            }
        }

        /// <summary>
        /// Follows the same pattern for departments through DepartmanListesi.
        /// </summary>
        [HttpGet]
        public IHttpActionResult Departmanlar()
        {
            try
            {
                MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu();
                islem.SonucJSON = new OBREVIK.BLL_CAPIDEPT().DepartmanListesi();
                islem.Sonuc = 1;
                return Ok(islem);
            }
            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu();
                islem.SonucEx = ex;
                islem.Sonuc = 99;
                return Ok(islem);
            }
        }

        /// <summary>
        /// Deserialises the posted dovizler JSON array into currency types and passes them to
        /// KurBilgileriGuncelle. It then echoes the same list back as SonucJSON. Malformed JSON or
        /// a failing update yields Sonuc 99.
        /// </summary>
        [HttpPost]
        public IHttpActionResult DovizCinsleriKaydet()
        {
            try
            {
                string jsonDovizler = HttpContext.Current.Request.Form.Get("dovizler");
                List<MMX_CURRENCY_TYPE> dovizler = JsonConvert.DeserializeObject<List<MMX_CURRENCY_TYPE>>(jsonDovizler);
                new OBREVIK.BLL_MMX_CURRENCYTYPE().KurBilgileriGuncelle(dovizler);
                var islem = new MELVEREX.Entities.IslemSonucu();
                islem.SonucJSON = dovizler;
                islem.Sonuc = 1;
                return Ok(islem);
            }
            catch (Exception ex)
            {
                var islem = new MELVEREX.Entities.IslemSonucu();
                islem.SonucEx = ex;
                islem.Sonuc = 99;
                return Ok(islem);
            }
        }

        /// <summary>
        /// Returns the rates from MerkezBankasindanKurGetir. As in Depolar, Sonuc is left unset on
        /// success and becomes 99 on failure.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GunlukDovizKurlari()
        {
            MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu();
            try
            {
                islem.SonucJSON = new OBREVIK.DorsaRel.WebAraclari().MerkezBankasindanKurGetir();
                return Ok(islem);
            }
            catch (Exception ex)
            {
                islem.Sonuc = 99;
                islem.SonucEx = ex;
                return Ok(islem);
            }
        }

        /// <summary>
        /// Lists addresses through BLL_VW_MMX_ADRES.Listele, passing mahalle_kodu, the search text
        /// aranan and the id list from mahalleIdleri, in that order. mahalleIdleri must be a JSON
        /// array of integers such as [34, 35]; malformed JSON yields Sonuc 99.
        /// </summary>
        [HttpPost]
        public IHttpActionResult AdresListesi()
        {
            MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu { Sonuc = 1 };
            try
            {

                var aranan = HttpContext.Current.Request.Form.Get("aranan");
                var mahalleKodu = HttpContext.Current.Request.Form.Get("mahalle_kodu");
                List<int> cityId = JsonConvert.DeserializeObject<List<int>>(HttpContext.Current.Request.Form.Get("mahalleIdleri"));
                islem.SonucJSON = new BLL_VW_MMX_ADRES().Listele(mahalleKodu, aranan, cityId);
            }
            catch (Exception ex)
            {
                islem.SonucEx = ex;
                islem.Sonuc = 99;
            }
            return Ok(islem);
        }

        /// <summary>
        /// Lists vehicles that match the posted search text. This action and the vehicle, route and
        /// route-detail actions below all preset Sonuc to 1, let the catch switch it to 99 and
        /// return once at the end.
        /// </summary>
        [HttpPost]
        public IHttpActionResult AracListesi()
        {
            MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu { Sonuc = 1 };
            try
            {
                var aranan = HttpContext.Current.Request.Form.Get("aranan");
                islem.SonucJSON = new BLL_DISTVEHICLE().Listele(aranan);
            }
            catch (Exception ex)
            {
                islem.Sonuc = 99;
                islem.SonucEx = ex;
            }
            return Ok(islem);
        }

        /// <summary>
        /// Deletes the vehicle with the posted id and returns the result of Sil. A missing or
        /// non-numeric id fails in int.Parse before any delete is attempted.
        /// </summary>
        [HttpPost]
        public IHttpActionResult AracSil()
        {
            MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu { Sonuc = 1 };
            try
            {
                int id = int.Parse(HttpContext.Current.Request.Form.Get("id"));
                islem.SonucJSON = new BLL_DISTVEHICLE().Sil(id);
            }
            catch (Exception ex)
            {
                islem.Sonuc = 99;
                islem.SonucEx = ex;
            }
            return Ok(islem);
        }

        /// <summary>
        /// Fetches one vehicle by the posted id through GetirID.
        /// </summary>
        [HttpPost]
        public IHttpActionResult AracGetirID()
        {
            MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu { Sonuc = 1 };
            try
            {
                int id = int.Parse(HttpContext.Current.Request.Form.Get("id"));
                islem.SonucJSON = new BLL_DISTVEHICLE().GetirID(id);
            }
            catch (Exception ex)
            {
                islem.Sonuc = 99;
                islem.SonucEx = ex;
            }
            return Ok(islem);
        }

        /// <summary>
        /// Deserialises aracJSON into a vehicle and passes it to EkleGuncelle, returning that
        /// call's result. Invalid JSON stops the action before any write.
        /// </summary>
        [HttpPost]
        public IHttpActionResult AracEkleGuncelle()
        {
            MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu { Sonuc = 1 };
            try
            {
                LG_001_DISTVEHICLE arac = JsonConvert.DeserializeObject<LG_001_DISTVEHICLE>(HttpContext.Current.Request.Form.Get("aracJSON"));
                islem.SonucJSON = new BLL_DISTVEHICLE().EkleGuncelle(arac);
            }
            catch (Exception ex)
            {
                islem.Sonuc = 99;
                islem.SonucEx = ex;
            }
            return Ok(islem);
        }

        /// <summary>
        /// Lists distribution routes that match the posted search text.
        /// </summary>
        [HttpPost]
        public IHttpActionResult RotaListesi()
        {
            MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu { Sonuc = 1 };
            try
            {
                var aranan = HttpContext.Current.Request.Form.Get("aranan");
                islem.SonucJSON = new BLL_DAGITIM_ROTASI().Listele(aranan);
            }
            catch (Exception ex)
            {
                islem.Sonuc = 99;
                islem.SonucEx = ex;
            }
            return Ok(islem);
        }

        /// <summary>
        /// Deletes the route with the posted id. int.Parse runs first, so a bad id never reaches
        /// Sil.
        /// </summary>
        [HttpPost]
        public IHttpActionResult RotaSil()
        {
            MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu { Sonuc = 1 };
            try
            {
                int id = int.Parse(HttpContext.Current.Request.Form.Get("id"));
                islem.SonucJSON = new BLL_DAGITIM_ROTASI().Sil(id);
            }
            catch (Exception ex)
            {
                islem.Sonuc = 99;
                islem.SonucEx = ex;
            }
            return Ok(islem);
        }

        /// <summary>
        /// Fetches one route by the posted id.
        /// </summary>
        [HttpPost]
        public IHttpActionResult RotaGetirID()
        {
            MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu { Sonuc = 1 };
            try
            {
                int id = int.Parse(HttpContext.Current.Request.Form.Get("id"));
                islem.SonucJSON = new BLL_DAGITIM_ROTASI().GetirID(id);
            }
            catch (Exception ex)
            {
                islem.Sonuc = 99;
                islem.SonucEx = ex;
            }
            return Ok(islem);
        }

        /// <summary>
        /// Deserialises rotaJSON into a route and hands it to EkleGuncelle.
        /// </summary>
        [HttpPost]
        public IHttpActionResult RotaEkleGuncelle()
        {
            MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu { Sonuc = 1 };
            try
            {
                MMX_001_01_DAGITIM_ROTASI rota = JsonConvert.DeserializeObject<MMX_001_01_DAGITIM_ROTASI>(HttpContext.Current.Request.Form.Get("rotaJSON"));
                islem.SonucJSON = new BLL_DAGITIM_ROTASI().EkleGuncelle(rota);
            }
            catch (Exception ex)
            {
                islem.Sonuc = 99;
                islem.SonucEx = ex;
            }
            return Ok(islem);
        }

        /// <summary>
        /// Lists the detail rows of the route given by rotaID that match aranan. rotaID is
        /// required: a missing value makes int.Parse throw and yields Sonuc 99.
        /// </summary>
        [HttpPost]
        public IHttpActionResult RotaDetayListesi()
        {
            MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu { Sonuc = 1 };
            try
            {
                var aranan = HttpContext.Current.Request.Form.Get("aranan");
                int rotaID = int.Parse(HttpContext.Current.Request.Form.Get("rotaID"));
                islem.SonucJSON = new BLL_DAGITIM_ROTASI_DETAY().Listele(rotaID, aranan);
            }
            catch (Exception ex)
            {
                islem.Sonuc = 99;
                islem.SonucEx = ex;
            }
            return Ok(islem);
        }

        /// <summary>
        /// Deletes one route detail row by the posted id.
        /// </summary>
        [HttpPost]
        public IHttpActionResult RotaDetaySil()
        {
            MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu { Sonuc = 1 };
            try
            {
                int id = int.Parse(HttpContext.Current.Request.Form.Get("id"));
                islem.SonucJSON = new BLL_DAGITIM_ROTASI_DETAY().Sil(id);
            }
            catch (Exception ex)
            {
                islem.Sonuc = 99;
                islem.SonucEx = ex;
            }
            return Ok(islem);
        }

        /// <summary>
        /// Fetches one route detail row by the posted id.
        /// </summary>
        [HttpPost]
        public IHttpActionResult RotaDetayGetirID()
        {
            MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu { Sonuc = 1 };
            try
            {
                int id = int.Parse(HttpContext.Current.Request.Form.Get("id"));
                islem.SonucJSON = new BLL_DAGITIM_ROTASI_DETAY().GetirID(id);
            }
            catch (Exception ex)
            {
                islem.Sonuc = 99;
                islem.SonucEx = ex;
            }
            return Ok(islem);
        }

        /// <summary>
        /// Deserialises rotaDetayJSON into a route detail row and hands it to EkleGuncelle.
        /// </summary>
        [HttpPost]
        public IHttpActionResult RotaDetayEkleGuncelle()
        {
            MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu { Sonuc = 1 };
            try
            {
                MMX_001_01_DAGITIM_ROTASI_DETAY rota = JsonConvert.DeserializeObject<MMX_001_01_DAGITIM_ROTASI_DETAY>(HttpContext.Current.Request.Form.Get("rotaDetayJSON"));
                islem.SonucJSON = new BLL_DAGITIM_ROTASI_DETAY().EkleGuncelle(rota);
            }
            catch (Exception ex)
            {
                islem.Sonuc = 99;
                islem.SonucEx = ex;
            }
            return Ok(islem);
        }

        /// <summary>
        /// Fetches a warehouse through GetirDepoLogicalRef, using the posted id.
        /// </summary>
        [HttpPost]
        public IHttpActionResult DepoGetirID()
        {
            MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu { Sonuc = 1 };
            try
            {
                int id = int.Parse(HttpContext.Current.Request.Form.Get("id"));
                islem.SonucJSON = new BLL_L_CAPIWHOUSE().GetirDepoLogicalRef(id);
            }
            catch (Exception ex)
            {
                islem.Sonuc = 99;
                islem.SonucEx = ex;
            }
            return Ok(islem);
        }

        /// <summary>
        /// Deserialises depoJson into a warehouse, saves it through DepoKaydet and returns that
        /// call's result.
        /// </summary>
        [HttpPost]
        public IHttpActionResult DepoEkleGuncelle()
        {
            MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu { Sonuc = 1 };
            try
            {
                L_CAPIWHOUSE depo = JsonConvert.DeserializeObject<L_CAPIWHOUSE>(HttpContext.Current.Request.Form.Get("depoJson"));
                islem.SonucJSON = new BLL_L_CAPIWHOUSE().DepoKaydet(depo);
            }
            catch (Exception ex)
            {
                islem.Sonuc = 99;
                islem.SonucEx = ex;
            }
            return Ok(islem);
        }

        /// <summary>
        /// Returns all project records with Sonuc 1. There is no try block, so a failing query
        /// propagates out of the action.
        /// </summary>
        [HttpGet]
        public IHttpActionResult ProjeKodlari()
        {
            MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu();
            islem.Sonuc = 1;
            islem.SonucJSON = new BLL_PROJECT().GetAll();
            return Ok(islem);
        }
        /// <summary>
        /// Tells whether yol lies at or below tabanKlasor. Path.GetFullPath makes both paths
        /// absolute and resolves . and .. segments; trailing separators are then trimmed and
        /// exactly one is appended. The test is an ordinal, case-insensitive prefix check. Example:
        /// base C:\site\assets\static and path C:\site\assets\static\abc become ...static\ and
        /// ...static\abc\, so the result is true. The sibling C:\site\assets\staticX becomes
        /// ...staticX\, which does not start with ...static\, so the result is false. A path equal
        /// to the base returns true.
        /// </summary>
        internal static bool KlasorIcinde(string tabanKlasor, string yol)
        {
            var taban = Path.GetFullPath(tabanKlasor).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var tamYol = Path.GetFullPath(yol).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return tamYol.StartsWith(taban, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Returns all driver records with Sonuc 1. Like ProjeKodlari, it has no try block, so any
        /// exception propagates out of the action.
        /// </summary>
        [HttpGet]
        public IHttpActionResult Drivers()
        {
            MELVEREX.Entities.IslemSonucu islem = new MELVEREX.Entities.IslemSonucu();
            islem.Sonuc = 1;
            islem.SonucJSON = new BLL_DRIVERS().GetAll();
            return Ok(islem);
        }
    }
}
