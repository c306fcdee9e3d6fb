/*
 * Exposes authorized Web API actions for the M120 area: loading and saving settings keyed by a
 * setting name, announcement create, read and delete, image listing, writing a menu JSON file, a
 * JALRILIO document lookup, sending a notification mail and slider image management. Most actions
 * read their input from HttpContext.Current.Request.Form rather than from bound parameters, hand
 * it to a BLL_ class or the file system, and wrap the outcome in an IslemSonucu. Every action
 * answers through Ok, so failures also travel as HTTP 200. Callers must inspect Sonuc, not the
 * status code, with the exception or its message attached.
 */
using OBREVIK;
using OBREVIK.View;
using MELVEREX.Entities;
using MELVEREX.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;

namespace PL_WEB_API.Controllers.M120
{
    /// <summary>
    /// Class-level Authorize applies to every action below, so each request needs an authenticated
    /// user before any form field is read.
    /// </summary>
    [Authorize]
    public class M120GenelController : ApiController
    {
        #region MMX Socket UI
        #region SETTING
        /// <summary>
        /// Looks up one setting record by the settingName form field; a missing record is not an
        /// error but yields Sonuc KAYIT_YOK with a null SonucJSON.
        /// </summary>
        [HttpPost]
        public IHttpActionResult M120AyarGetir() //Ayarları getirir
        {
            IslemSonucu result = new IslemSonucu();
            try
            {
                string firma = HttpContext.Current.Request.Form.Get("settingName");
                MMX_001_M120_SETTING item = new BLL_MMX_M120_SETTING().AyarGetir(firma);
                // Both outcomes still return the item, so a caller seeing KAYIT_YOK gets null in
                // SonucJSON rather than an empty object.
                result.Sonuc = item != null ? (int)SONUCTIP.BASARILI : (int)SONUCTIP.KAYIT_YOK;
                result.SonucJSON = item;
                return Ok(result);
            }
            catch (Exception ex)
            {
                result.Sonuc = (int)SONUCTIP.YETERSIZ_ALANLAR;
                result.SonucEx = ex;
                return Ok(result);
            }
        }
        /// <summary>
        /// Saves a setting from three form fields; the BLL call decides between insert and update
        /// using addNewSetting, and its return value becomes SonucJSON.
        /// </summary>
        [HttpPost]
        public IHttpActionResult M120AyarKaydet()
        {
            IslemSonucu result = new IslemSonucu();
            try
            {
                // bool.Parse accepts only true or false, ignoring case and surrounding spaces; a
                // missing field (null) or any other text throws, and the catch reports
                // YETERSIZ_ALANLAR.
                bool addNew = bool.Parse(HttpContext.Current.Request.Form.Get("addNewSetting"));
                string ayarJson = HttpContext.Current.Request.Form.Get("ayarJson");
                string firma = HttpContext.Current.Request.Form.Get("settingName");

                // Sonuc is set before the save, but a throw from AyarKaydet jumps to the catch,
                // which overwrites it with the error code.
                result.Sonuc = (int)SONUCTIP.BASARILI;
                result.SonucJSON = new BLL_MMX_M120_SETTING().AyarKaydet(addNew, ayarJson, firma);
                return Ok(result);
            }
            catch (Exception ex)
            {
                result.Sonuc = (int)SONUCTIP.YETERSIZ_ALANLAR;
                result.SonucEx = ex;
                return Ok(result);
            }
        }
        /// <summary>
        /// GET action with no input; the page code is fixed to M120, so only that module's dynamic
        /// pages are returned.
        /// </summary>
        [HttpGet]
        public IHttpActionResult DinamikSayfalar()
        {
            IslemSonucu result = new IslemSonucu();
            try
            {
                result.Sonuc = (int)SONUCTIP.BASARILI;
                result.SonucJSON = new BLL_VW_MMX_DYN_PAGE().GetirSayfaKodu("M120");
                return Ok(result);
            }
            catch (Exception ex)
            {
                result.Sonuc = (int)SONUCTIP.YETERSIZ_ALANLAR;
                result.SonucEx = ex;
                return Ok(result);
            }
        }
        #endregion
        #region DUYURU
        /// <summary>
        /// Inserts or updates an announcement sent as a JSON string in the duyuru form field;
        /// EkleGuncelle's return value is passed back unchanged.
        /// </summary>
        [HttpPost]
        public IHttpActionResult DuyuruEkleGuncelle()
        {
            try
            {
                string duyuru = HttpContext.Current.Request.Form.Get("duyuru");
                MMX_001_DUYURU_HABER item = JsonConvert.DeserializeObject<MMX_001_DUYURU_HABER>(duyuru);
                // The server clock overwrites any ISLEM_TARIHI the client sent. If the posted JSON
                // is the literal null, item is null and this line throws into the catch.
                item.ISLEM_TARIHI = DateTime.Now;

                IslemSonucu result = new IslemSonucu();
                result.Sonuc = (int)SONUCTIP.BASARILI;
                result.SonucJSON = new BLL_DUYURU_HABER().EkleGuncelle(item);
                return Ok(result);
            }
            catch (Exception ex)
            {
                IslemSonucu result = new IslemSonucu();
                result.SonucEx = ex;
                result.Sonuc = (int)SONUCTIP.YETERSIZ_ALANLAR;
                return Ok(result);
            }
        }

        /// <summary>
        /// Lists announcements matching a filter object deserialized from the duyuruHaber form
        /// field.
        /// </summary>
        [HttpPost]
        public IHttpActionResult DuyurulariGetir()
        {
            try
            {
                IslemSonucu result = new IslemSonucu();
                result.Sonuc = (int)SONUCTIP.BASARILI;
                VW_001_DUYURU_HABER filtreModel = new VW_001_DUYURU_HABER();
                string postData = HttpContext.Current.Request.Form.Get("duyuruHaber");
                filtreModel = JsonConvert.DeserializeObject<VW_001_DUYURU_HABER>(postData);
                // ToList enumerates the listing inside the try, so any failure while reading the
                // rows is caught here rather than during response serialization.
                result.SonucJSON = new BLL_VIEW_DUYURU_HABER().Listele(filtreModel).ToList();
                return Ok(result);
            }
            catch (Exception ex)
            {
                IslemSonucu result = new IslemSonucu();
                result.Sonuc = (int)SONUCTIP.YETERSIZ_ALANLAR;
                result.SonucEx = ex;
                return Ok(result);
            }
        }

        /// <summary>
        /// Fetches one announcement by ID; when no row matches, a new empty MMX_001_DUYURU_HABER is
        /// returned with Sonuc BASARILI instead of KAYIT_YOK.
        /// </summary>
        [HttpPost]
        public IHttpActionResult DuyuruGetirIdyeGore()
        {
            try
            {
                IslemSonucu result = new IslemSonucu();
                MMX_001_DUYURU_HABER item = new MMX_001_DUYURU_HABER();
                // A missing duyuruID falls back to -1; a non-numeric value makes int.Parse throw,
                // which the catch turns into YETERSIZ_ALANLAR.
                int duyuruId = int.Parse(HttpContext.Current.Request.Form.Get("duyuruID") ?? "-1");

                var liste = new BLL_DUYURU_HABER().GetAll(e => e.ID == duyuruId).ToList();

                // Only the first match is used; for duyuruID=7 with no row, liste is empty and the
                // empty entity created above is sent back.
                if (liste.Count() > 0)
                {
                    item = liste[0];
                }

                result.Sonuc = (int)SONUCTIP.BASARILI;
                result.SonucJSON = item;
                return Ok(result);
            }
            catch (Exception ex)
            {
                IslemSonucu result = new IslemSonucu();
                result.Sonuc = (int)SONUCTIP.YETERSIZ_ALANLAR;
                result.SonucEx = ex;
                return Ok(result);
            }
        }

        /// <summary>
        /// Deletes an announcement by ID and returns whatever Delete returns as SonucJSON.
        /// </summary>
        [HttpPost]
        public IHttpActionResult DuyuruSil()
        {
            try
            {
                IslemSonucu result = new IslemSonucu();
                MMX_001_DUYURU_HABER item = new MMX_001_DUYURU_HABER();
                int duyuruId = int.Parse(HttpContext.Current.Request.Form.Get("duyuruID") ?? "-1");
                // FirstOrDefault yields null when no row has this ID, and that value is handed to
                // Delete as it is.
                item = new BLL_DUYURU_HABER().GetAll(e => e.ID == duyuruId).FirstOrDefault();

                result.Sonuc = (int)SONUCTIP.BASARILI;
                result.SonucJSON = new BLL_DUYURU_HABER().Delete(item);
                return Ok(result);
            }
            catch (Exception ex)
            {
                IslemSonucu result = new IslemSonucu();
                result.Sonuc = (int)SONUCTIP.YETERSIZ_ALANLAR;
                result.SonucEx = ex;
                return Ok(result);
            }
        }
        #endregion
        #region IMAGE LIST
        /// <summary>
        /// Returns the file names in the folder /assets/images/{klasor}/{settingName}, after
        /// checking that the resolved folder sits under /assets/images.
        /// </summary>
        [HttpPost]
        public IHttpActionResult ResimListesi() //KlasoreGore
        {
            try
            {
                string firma = HttpContext.Current.Request.Form.Get("settingName");
                string klasor = HttpContext.Current.Request.Form.Get("klasor");
                // Everything from the first '?' on is dropped, so klasor "slider?v=3" with
                // settingName "x1" resolves to /assets/images/slider/x1. A missing klasor makes
                // Split throw.
                string istek = klasor.Split('?')[0];
                var di = new System.IO.DirectoryInfo(HttpContext.Current.Server.MapPath($"/assets/images/{istek}/{firma}"));
                // When KlasorIcinde returns false for the images root and the resolved full path,
                // the request is rejected by throwing, which the catch below reports.
                if (!M320.TanimlamalarController.KlasorIcinde(HttpContext.Current.Server.MapPath("/assets/images"), di.FullName))
                    throw new UnauthorizedAccessException();
                // GetFiles lists files only, not subfolders; a folder that does not exist throws
                // DirectoryNotFoundException.
                System.IO.FileInfo[] filteredFiles = di.GetFiles();
                List<string> resimListesi = new List<string>();

                foreach (System.IO.FileInfo file in filteredFiles)
                {
                    resimListesi.Add(file.Name);
                }

                IslemSonucu result = new IslemSonucu();
                result.Sonuc = (int)SONUCTIP.BASARILI;
                result.SonucJSON = resimListesi;
                return Ok(result);
            }
            catch (Exception ex)
            {
                IslemSonucu result = new IslemSonucu();
                result.Sonuc = (int)SONUCTIP.YETERSIZ_ALANLAR;
                // Unlike most actions here, only the exception text goes into SonucJSON and
                // SonucEx stays unset.
                result.SonucJSON = ex.Message;
                return Ok(result);
            }
        }
        #endregion
        #region MENU
        /// <summary>
        /// Overwrites menu.listesi.json in /assets/static/{settingName} with the posted menuJson
        /// and returns the file as read back from disk.
        /// </summary>
        [HttpPost]
        public IHttpActionResult MenuListesiGuncelle()
        {
            string firma = HttpContext.Current.Request.Form.Get("settingName");
            IslemSonucu result = new IslemSonucu();
            // Sonuc starts as success and is lowered to YETERSIZ_ALANLAR on each failure path, so
            // a single return at the end serves all cases.
            result.Sonuc = (int)SONUCTIP.BASARILI;
            try
            {
                string dosyaKlasorYolu = HttpContext.Current.Server.MapPath("/assets/static/" + firma);

                // Writing is refused unless KlasorIcinde accepts the folder and the folder already
                // exists; this action never creates a company folder.
                if (!M320.TanimlamalarController.KlasorIcinde(HttpContext.Current.Server.MapPath("/assets/static"), dosyaKlasorYolu) || !System.IO.Directory.Exists(dosyaKlasorYolu))
                {
                    result.Sonuc = (int)SONUCTIP.YETERSIZ_ALANLAR;
                    result.SonucJSON = "Belirtilen firma değerine sahip bir klasör bulunamadı.";
                    return Ok(result);
                }

                string menuBody = HttpContext.Current.Request.Form.Get("menuJson");
                string menuDosyaYolu = System.IO.Path.Combine(dosyaKlasorYolu, "menu.listesi.json");

                // WriteAllText replaces the whole file, so the posted body must be the complete
                // menu, not a change set.
                System.IO.File.WriteAllText(menuDosyaYolu, menuBody);

                // Reading the file back makes SonucJSON show what was actually stored on disk.
                result.SonucJSON = System.IO.File.ReadAllText(menuDosyaYolu);
            }
            catch (Exception ex)
            {
                result.Sonuc = (int)SONUCTIP.YETERSIZ_ALANLAR;
                result.SonucJSON = ex;
            }
            return Ok(result);
        }
        #endregion
        #region JALRILIO SERVISI
        /// <summary>
        /// Fetches detail for one document identified by belgeGuid, with faturaTuru selecting the
        /// invoice type passed to the BLL.
        /// </summary>
        [HttpPost]
        public IHttpActionResult JalrilioGelenGidenBelgeDetay()
        {
            IslemSonucu result = new IslemSonucu();
            result.Sonuc = (int)SONUCTIP.BASARILI;

            try
            {
                // A missing or non-numeric faturaTuru throws here, and the exception object itself
                // is placed in SonucJSON by the catch.
                int faturaTuru = Int32.Parse(HttpContext.Current.Request.Form.Get("faturaTuru"));
                string belgeGuid = HttpContext.Current.Request.Form.Get("belgeGuid");
                result.SonucJSON = new BLL_JALRILIO_ISLEMLER().GelenGidenBelgeDetay(belgeGuid, faturaTuru);
            }
            catch (Exception ex)
            {
                result.Sonuc = (int)SONUCTIP.YETERSIZ_ALANLAR;
                result.SonucJSON = ex;
            }
            return Ok(result);
        }
        #endregion
        /// <summary>
        /// Sends a mail whose recipient, subject and body come from a JSON Mail object in the mail
        /// form field.
        /// </summary>
        [HttpPost]
        public IHttpActionResult BildirimMailiGonder()
        {
            IslemSonucu result = new IslemSonucu();
            try
            {
                string postdata = HttpContext.Current.Request.Form.Get("mail");
                Mail m = JsonConvert.DeserializeObject<Mail>(postdata);

                result.Sonuc = (int)SONUCTIP.BASARILI;
                // Sender account, password, SMTP host and port all come from sistemAyarlari, so
                // the caller controls only ALICI, BASLIK and ICERIK; Send's return value becomes
                // SonucJSON.
                result.SonucJSON = new ZENLIB.Mail().Send(MELVEREX.BaseRepository.sistemAyarlari.YANDEX_MAIL, MELVEREX.BaseRepository.sistemAyarlari.YANDEX_MAIL_SIFRE, m.ALICI, MELVEREX.BaseRepository.sistemAyarlari.SMTP_PORT, false, true, MELVEREX.BaseRepository.sistemAyarlari.SMTP_ADRES, m.BASLIK, m.ICERIK);
                result.SonucMesaji = "Başarılı Islem";
                return Ok(result);
            }
            catch (Exception ex)
            {
                // Failure here is reported as BASARISIZLIK, not the YETERSIZ_ALANLAR used
                // elsewhere in this controller.
                result.Sonuc = (int)SONUCTIP.BASARISIZLIK;
                result.SonucJSON = ex;
                return Ok(result);
            }
        }

        #region SEPET
        [HttpPost]
        public IHttpActionResult SepeteUrunEkleGuncelle()
        {
            IslemSonucu result = new IslemSonucu();
            result.Sonuc = (int)SONUCTIP.BASARILI;
            return Ok(result);
        }

        [HttpPost]
        public IHttpActionResult SepetListesi()
        {
            IslemSonucu result = new IslemSonucu();
            result.Sonuc = (int)SONUCTIP.BASARILI;
            return Ok(result);
        }

        [HttpPost]
        public IHttpActionResult SepetBosalt()
        {
            IslemSonucu result = new IslemSonucu();
            result.Sonuc = (int)SONUCTIP.BASARILI;
            return Ok(result);
        }
        #endregion

        #endregion
        #region Generic API Service

        /// <summary>
        /// GET action that returns every setting record; it reads no request input.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GetAllSettings()
        {
            IslemSonucu result = new IslemSonucu();
            try
            {
                var list = new BLL_MMX_M120_SETTING().GetAllSettings();
                result.Sonuc = (int)SONUCTIP.BASARILI;
                result.SonucJSON = list;
                return Ok(result);
            }
            catch (Exception ex)
            {
                result.Sonuc = (int)SONUCTIP.YETERSIZ_ALANLAR;
                result.SonucEx = ex;
                return Ok(result);
            }
        }

        /// <summary>
        /// Creates a setting named by the settingName form field and returns what AddNewSetting
        /// produces.
        /// </summary>
        [HttpPost]
        public IHttpActionResult AddNewSetting()
        {
            IslemSonucu result = new IslemSonucu();
            try
            {
                string settingName = HttpContext.Current.Request.Form.Get("settingName");
                result.SonucJSON = new BLL_MMX_M120_SETTING().AddNewSetting(settingName);
                result.Sonuc = (int)SONUCTIP.BASARILI;
                return Ok(result);
            }
            catch (Exception ex)
            {
                result.Sonuc = (int)SONUCTIP.YETERSIZ_ALANLAR;
                result.SonucEx = ex;
                return Ok(result);
            }
        }

        /// <summary>
        /// Returns the slider images of the setting named by settingName, as supplied by
        /// GetSliderImages.
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetSliders()
        {
            IslemSonucu result = new IslemSonucu();
            try
            {
                string settingName = HttpContext.Current.Request.Form.Get("settingName");
                result.SonucJSON = new BLL_MMX_M120_SETTING().GetSliderImages(settingName);
                return Ok(result);
            }
            catch (Exception ex)
            {
                result.Sonuc = (int)SONUCTIP.YETERSIZ_ALANLAR;
                result.SonucEx = ex;
                return Ok(result);
            }
        }

        /// <summary>
        /// Removes one slider image by setting name and image name; on success SonucJSON carries a
        /// fixed confirmation text instead of data.
        /// </summary>
        [HttpPost]
        public IHttpActionResult DeleteSlider()
        {
            IslemSonucu result = new IslemSonucu();
            try
            {
                string settingName = HttpContext.Current.Request.Form.Get("settingName");
                string imageName = HttpContext.Current.Request.Form.Get("imageName");
                new BLL_MMX_M120_SETTING().DeleteSliderImage(settingName, imageName);
                result.SonucJSON = "İşlem Başarılı";
                result.Sonuc = (int)SONUCTIP.BASARILI;
                return Ok(result);
            }
            catch (Exception ex)
            {
                result.Sonuc = (int)SONUCTIP.YETERSIZ_ALANLAR;
                result.SonucEx = ex;
                return Ok(result);
            }
        }

        /// <summary>
        /// Adds a slider image sent inline as base64 text in the form, together with the setting
        /// and file name.
        /// </summary>
        [HttpPost]
        public IHttpActionResult AddSlider()
        {
            IslemSonucu result = new IslemSonucu();
            try
            {
                string settingName = HttpContext.Current.Request.Form.Get("settingName");
                string imageName = HttpContext.Current.Request.Form.Get("imageName");
                // The base64 string is passed on as received; decoding and storage happen in
                // AddSliderImage.
                string base64Image = HttpContext.Current.Request.Form.Get("base64Image");

                new BLL_MMX_M120_SETTING().AddSliderImage(settingName, imageName, base64Image);
                result.SonucJSON = "İşlem Başarılı";
                result.Sonuc = (int)SONUCTIP.BASARILI;
                return Ok(result);
            }
            catch (Exception ex)
            {
                result.Sonuc = (int)SONUCTIP.YETERSIZ_ALANLAR;
                result.SonucEx = ex;
                return Ok(result);
            }
        }
        #endregion
    }
}
