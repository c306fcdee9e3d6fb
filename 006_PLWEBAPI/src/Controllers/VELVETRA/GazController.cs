/*
 * Exposes POST endpoints that read values from the posted form of the current HTTP request, parse
 * or deserialize them, and pass them to business-layer classes for gas reference values and gas
 * lab analyses. Each action builds its own business object, so no state is shared between calls.
 * Every action answers through Ok with an IslemSonucu. Any exception thrown while reading input or
 * doing the work is caught and reported as Sonuc 99, with the exception in SonucEx.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using PL_WEB_API.Models;
using MELVEREX.Entities;
using Newtonsoft.Json;
using System.Web;
using OBREVIK.VELVETRA;
using MELVEREX.Model;
using OBREVIK.View.VELVETRA;

namespace PL_WEB_API.Controllers.VELVETRA
{
    /// <summary>
    /// Actions take no bound parameters and read HttpContext.Current.Request.Form directly. They
    /// therefore need a form-encoded body and the System.Web pipeline, where HttpContext.Current is
    /// set.
    /// </summary>
    public class GazController : ApiController
    {
        /// <summary>
        /// ZEN_GAZ_STOK tablosundaki Gaz referans değerlerini kaydetme
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GazReferansKaydet()
        {
            try
            {
                IslemSonucu sonuc = new IslemSonucu();
                // A missing "degerJson" field leaves dataJson null, and the deserializer then
                // throws. That exception reaches the catch and is reported as Sonuc 99.
                var dataJson = HttpContext.Current.Request.Form.Get("degerJson");
                var deger = JsonConvert.DeserializeObject<ZEN_GAZ_REFERANS_DEGER>(dataJson);

                var result = new BLL_GAZ_REFERANS_DEGER().Kaydet(deger);
                // A null result from Kaydet gives Sonuc 2 rather than 99. This lets the caller
                // tell a save that returned nothing apart from one that threw.
                sonuc.Sonuc = (result == null) ? 2 : 1;
                sonuc.SonucJSON = result;

                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                // The HTTP status stays 200 even on failure, so clients must inspect Sonuc, not
                // the status code.
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }

        /// <summary>
        /// ZEN_GAZ_STOK tablosundaki Gaz referans değerlerini silme
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GazReferansSil()
        {
            try
            {
                IslemSonucu sonuc = new IslemSonucu();
                // Sonuc is set to 1 before the delete runs. If Sil throws, the catch builds a
                // fresh object, so this value never reaches the client.
                sonuc.Sonuc = 1;
                // int.Parse throws on a missing or non-numeric "id", which turns the call into a
                // Sonuc 99 response.
                int referansID = int.Parse(HttpContext.Current.Request.Form.Get("id"));

                sonuc.SonucJSON = new BLL_GAZ_REFERANS_DEGER().Sil(referansID);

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
        /// ZEN_GAZ_STOK tablosundaki Gaz referans değerlerini ID ye göre getir
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GazReferansGetirID()
        {
            try
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;

                int referansID = int.Parse(HttpContext.Current.Request.Form.Get("id"));

                sonuc.SonucJSON = new BLL_GAZ_REFERANS_DEGER().GetirID(referansID);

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
        /// ZEN_GAZ_STOK tablosundaki Gaz referans değerlerini listeler
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GazReferansListele()
        {
            try
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;
                // "gazStokID" is required and must parse as int. "aranan" is optional and is
                // passed on as null when absent.
                int gazStokID = int.Parse(HttpContext.Current.Request.Form.Get("gazStokID"));
                var aranan = HttpContext.Current.Request.Form.Get("aranan"); ;

                // Listing goes through the view class BLL_VW_GAZ_REFERANS_DEGER, not the
                // BLL_GAZ_REFERANS_DEGER used for save, delete and get.
                sonuc.SonucJSON = new BLL_VW_GAZ_REFERANS_DEGER().Listele(gazStokID, aranan);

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

        [HttpPost]
        public IHttpActionResult DolumAnalizEkleGuncelle()
        {
            // Here the result object is created before the try, so the catch fills in this same
            // instance.
            IslemSonucu sonuc = new IslemSonucu() { Sonuc = 1 };
            try
            {
                var dataJson = HttpContext.Current.Request.Form.Get("analiz");
                var analiz = JsonConvert.DeserializeObject<ZEN_GAZ_LAB_ANALIZ>(dataJson);

                // A positive ID is treated as an existing row and updated. Zero or a negative ID
                // inserts a new row: an analysis posted with ID 0 goes to Add.
                if (analiz.ID > 0)
                {
                    new BLL_GAZ_LAB_ANALIZ().Update(analiz);
                }
                else
                {
                    new BLL_GAZ_LAB_ANALIZ().Add(analiz);
                }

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
        /// Lab analizlerini kaydetme
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GazAnalizKaydet()
        {
            try
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;

                // "depo" is parsed as a short, so a value outside -32768..32767 throws
                // OverflowException and yields Sonuc 99.
                short depo = short.Parse(HttpContext.Current.Request.Form.Get("depo"));
                var tupBarkod = HttpContext.Current.Request.Form.Get("tupBarkod");
                var tydAciklama = HttpContext.Current.Request.Form.Get("tydAciklama");

                var dataJson = HttpContext.Current.Request.Form.Get("analiz");
                var analiz = JsonConvert.DeserializeObject<ZEN_GAZ_LAB_ANALIZ>(dataJson);

                // The barcode and description are passed unparsed and may be null if those fields
                // were not posted.
                new BLL_GAZ_LAB_ANALIZ().Kaydet(analiz, tupBarkod, tydAciklama, depo);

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
        /// Analize Sokulacak Tüpler.
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult AnalizeSokulacakTuplerDolumIslemBazli()
        {
            var sonuc = new IslemSonucu();
            try
            {
                // "dolumIslemIDList" must be a JSON array of integers such as [3,7].
                var dolumIslemIDList = JsonConvert.DeserializeObject<List<int>>(HttpContext.Current.Request.Form.Get("dolumIslemIDList"));
                var doldurulanTupler = new BLL_TUP_DOLUM_ISLEM().DoldurulanTuplerDolumIDList(dolumIslemIDList);
                // The IDs of the filled tubes are used to fetch their analyses, so both parts of
                // the response describe the same tubes.
                var tupIDList = doldurulanTupler.Select(p => p.ID).ToList();

                // The anonymous object's property names become the JSON keys tekilTupBilgileri and
                // tupAnalizListesi that clients read.
                sonuc.SonucJSON = new
                {
                    tekilTupBilgileri = doldurulanTupler,
                    tupAnalizListesi = new BLL_GAZ_LAB_ANALIZ().GazAnalizTupBazliGetir(tupIDList)
                };
                // Sonuc is set only after both lookups have succeeded.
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
        /// Gaz Lab Analiz Raporları Ekranı.
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GazLabAnalizRaporlari()
        {
            var sonuc = new IslemSonucu();
            try
            {
                var aranan = HttpContext.Current.Request.Form.Get("aranan");
                var rampaID = int.Parse(HttpContext.Current.Request.Form.Get("rampaID"));
                // DateTime.Parse uses the server's current culture, so the accepted date format
                // depends on server settings.
                var tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                var tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));

                sonuc.SonucJSON = new BLL_VIEW_GAZ_LAB_ANALIZ().Listele(aranan, rampaID, tarih1, tarih2);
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
    }
}
