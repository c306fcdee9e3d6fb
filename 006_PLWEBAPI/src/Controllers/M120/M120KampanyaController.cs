/*
 * Returns the campaigns that BLL_VW_KAMPANYA.CariyeOzelKampanyalar finds for one customer id,
 * posted as "cariID". The result goes back in IslemSonucu with Sonuc 1. If parsing the id or the
 * lookup throws, Sonuc is 99 and the exception is in SonucEx.
 */
using OBREVIK.View;
using MELVEREX.Entities;
using System;
using System.Web;
using System.Web.Http;

namespace PL_WEB_API.Controllers.M120
{
    [Authorize]
    public class M120KampanyaController : ApiController
    {
        [HttpPost]
        public IHttpActionResult KampanyaListesi()
        {
            IslemSonucu islemSonucu = new IslemSonucu();

            try
            {
                int cariID = int.Parse(HttpContext.Current.Request.Form.Get("cariID"));
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucJSON = new BLL_VW_KAMPANYA().CariyeOzelKampanyalar(cariID);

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
