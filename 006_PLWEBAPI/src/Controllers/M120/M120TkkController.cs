/*
 * Returns the records that BLL_VIEW_TUP_KIMLIK_KARTI.M120MusteridekiTupler finds for one posted
 * customer id, narrowed by the optional search text aranan. The result comes back with Sonuc 1. If
 * parsing cariID or the query fails, Sonuc is 99 and the exception is in SonucEx.
 */
using OBREVIK.View.VELVETRA;
using MELVEREX.Entities;
using System;
using System.Web;
using System.Web.Http;

namespace PL_WEB_API.Controllers.M120
{
    [Authorize]
    public class M120TkkController : ApiController
    {
        [HttpPost]
        public IHttpActionResult MusteridekiTupler()
        {
            IslemSonucu islemSonucu = new IslemSonucu();

            try
            {
                int cariId = int.Parse(HttpContext.Current.Request.Form.Get("cariID"));
                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucJSON = new BLL_VIEW_TUP_KIMLIK_KARTI().M120MusteridekiTupler(cariId, aranan);

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.SonucEx = ex;
                return Ok(islemSonucu);
            }
        }
    }
}
