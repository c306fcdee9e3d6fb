/*
 * Serves authorized lookups for company info, print designs, company periods matched against a
 * search text, the service version and a user list. Each action creates one IslemSonucu before its
 * try block, puts the BLL result in SonucJSON and returns 200 OK. The success paths here never set
 * Sonuc, so it keeps whatever default IslemSonucu gives it. The catch path sets Sonuc to 99 and
 * stores the exception in SonucEx.
 */
using OBREVIK;
using OBREVIK.View;
using MELVEREX.Model;
using Newtonsoft.Json;
using PL_WEB_API.Controllers.BASE_CONTROLLER;
using System;
using System.Linq;
using System.Web;
using System.Web.Http;

namespace PL_WEB_API.Controllers.M320
{
    [Authorize]
    public class FirmaController : ApiController
    {
        [HttpGet]
        public IHttpActionResult FirmaBilgisi()
        {
            MELVEREX.Entities.IslemSonucu islemSonucu = new MELVEREX.Entities.IslemSonucu();
            try
            {
               
                islemSonucu.SonucJSON = new BLL_FIRM().FirmaBilgisi();

                return this.Ok(islemSonucu);
            }
            catch (Exception ex)
            {

                islemSonucu.SonucEx = ex;
                islemSonucu.Sonuc = 99;

                return this.Ok(islemSonucu);
            }
        }

        [HttpGet]
        public IHttpActionResult YaziciTasarimlari()
        {
            MELVEREX.Entities.IslemSonucu islemSonucu = new MELVEREX.Entities.IslemSonucu();
            try
            {

                islemSonucu.SonucJSON = new BLL_MMX_PRINTDESIGN().GetAll();

                return this.Ok(islemSonucu);
            }
            catch (Exception ex)
            {

                islemSonucu.SonucEx = ex;
                islemSonucu.Sonuc = 99;

                return this.Ok(islemSonucu);
            }
        }


        /// <summary>
        /// Reads tasarimID from the form, and int.Parse throws on a missing or non-numeric value,
        /// giving 99. The result is a list rather than a single object, and it is empty when no
        /// design matches.
        /// </summary>
        [HttpPost]
        public IHttpActionResult TasarimGetirID()
        {
            MELVEREX.Entities.IslemSonucu islemSonucu = new MELVEREX.Entities.IslemSonucu();
            try
            {
                int tasarimID = int.Parse(HttpContext.Current.Request.Form.Get("tasarimID"));

                islemSonucu.SonucJSON = new BLL_MMX_PRINTDESIGN().GetAll(a=>a.ID==tasarimID).ToList();

                return this.Ok(islemSonucu);
            }
            catch (Exception ex)
            {

                islemSonucu.SonucEx = ex;
                islemSonucu.Sonuc = 99;

                return this.Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult FirmalarDonemler()
        {
            MELVEREX.Entities.IslemSonucu islemSonucu = new MELVEREX.Entities.IslemSonucu();
            try
            {
                // aranan is null when the field is absent and is passed to FirmaDonemler
                // unchanged.
                string aranan = HttpContext.Current.Request.Form.Get("aranan");

                islemSonucu.SonucJSON = new BLL_VW_CAPIPERIOD().FirmaDonemler(aranan);

              


                return this.Ok(islemSonucu);
            }
            catch (Exception ex)
            {

                islemSonucu.SonucEx = ex;
                islemSonucu.Sonuc = 99;

                return this.Ok(islemSonucu);
            }


        }

        [HttpGet]
        public IHttpActionResult GetServiceVersion()
        {
            MELVEREX.Entities.IslemSonucu islemSonucu = new MELVEREX.Entities.IslemSonucu();
            try
            {
                // The version string is handed to w<string> and serialized here. SonucJSON
                // therefore holds JSON text rather than an object, and the caller must parse it
                // again after reading the response.
                var resultObj = new w<string>(MELVEREX.BaseRepository.version);
                islemSonucu.SonucJSON = JsonConvert.SerializeObject(resultObj);

                return this.Ok(islemSonucu);
            }
            catch (Exception ex)
            {

                islemSonucu.SonucEx = ex;
                islemSonucu.Sonuc = 99;

                return this.Ok(islemSonucu);

            }


        }

        [HttpGet]
        public IHttpActionResult GetLogoUsers()
        {
            MELVEREX.Entities.IslemSonucu islemSonucu = new MELVEREX.Entities.IslemSonucu();
            try
            {
                // Loads every row from BLL_CAPIUSER with no filter.
                islemSonucu.SonucJSON = new BLL_CAPIUSER().GetAll().ToList();
                return this.Ok(islemSonucu);
            }
            catch (Exception ex)
            {

                islemSonucu.SonucEx = ex;
                islemSonucu.Sonuc = 99;

                return this.Ok(islemSonucu);

            }


        }

        
    }
}
