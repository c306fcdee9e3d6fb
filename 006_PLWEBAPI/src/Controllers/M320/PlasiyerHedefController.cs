/*
 * Two report endpoints behind [Authorize]: material-based target movements and a salesperson's
 * target details. Each reads and parses its form fields, passes them to a view BLL and wraps the
 * returned data in an IslemSonucu. Missing or malformed fields make the Parse calls throw, which
 * the catch turns into Sonuc 99 with the exception, still returned through Ok.
 */
using OBREVIK.View;
using MELVEREX.Entities;
using System;
using System.Web;
using System.Web.Http;

namespace PL_WEB_API.Controllers.M320
{
    [Authorize]
    public class PlasiyerHedefController : ApiController
    {

        [HttpPost]
        public IHttpActionResult MalzemeBazliRapor()
        {
            IslemSonucu sonuc = new IslemSonucu();
            try
            {
                string malzemeBilgisi = HttpContext.Current.Request.Form.Get("malzemeBilgisi");
                // DateTime.Parse uses the server's current culture, so the date format posted must
                // match it; a missing field gives null and throws.
                DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                int miktarBirimDetayID = int.Parse(HttpContext.Current.Request.Form.Get("miktarBirimDetayID"));
                int modul = int.Parse(HttpContext.Current.Request.Form.Get("modul"));

                sonuc.Sonuc = 1;
                sonuc.SonucMesaji = "Başarılı İşlem";
                // Argument order differs from the read order: material info, unit detail id,
                // module, then both dates.
                sonuc.SonucJSON = new BLL_VW_STLINE().HedeflenenMalzemeHareketleri(malzemeBilgisi, miktarBirimDetayID, modul, tarih1, tarih2);

                return Ok(sonuc);
            }
            catch (Exception err)
            {

                sonuc.Sonuc = 99;
                sonuc.SonucEx = err;
                return Ok(sonuc);
            }
        }


        [HttpPost]
        public IHttpActionResult PlasiyerHedef()
        {
            try
            {
                // Parsing sits inside the try, so a missing or non-numeric plasiyerID yields Sonuc
                // 99 instead of an HTTP error.
                int plasiyerID = int.Parse(HttpContext.Current.Request.Form.Get("plasiyerID"));
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;
                sonuc.SonucJSON = new BLL_VIEW_PLASIYER_HEDEF_DETAY().PlasiyerHedefDetaylari(plasiyerID);
                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                // A new IslemSonucu is built here because the one from the try block is out of
                // scope in the catch.
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.SonucEx = ex;
                sonuc.Sonuc = 99;
                return Ok(sonuc);
            }
        }

    }
}
