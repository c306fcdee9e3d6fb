/*
 * Two queries over BLL_VIEW_TUP_YASAM_DONGUSU, both keyed by the posted customer id.
 * Son10YasamDongusu returns what M120Son10TupYasamDungusu yields for the customer, and
 * TkkHareketler returns the movements of one tkkID for that customer. Both parse their ids with
 * int.Parse, so a missing or non-numeric field yields Sonuc 99 with the exception in SonucEx
 * instead of data.
 */
using OBREVIK.View.VELVETRA;
using MELVEREX.Entities;
using System;
using System.Web;
using System.Web.Http;

namespace PL_WEB_API.Controllers.M120
{
    [Authorize]
    public class M120TupYasamDongusuController : ApiController
    {
        [HttpPost]
        public IHttpActionResult Son10YasamDongusu()
        {
            IslemSonucu islemSonucu = new IslemSonucu();

            try
            {
                int cariId = int.Parse(HttpContext.Current.Request.Form.Get("cariID"));
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucJSON = new BLL_VIEW_TUP_YASAM_DONGUSU().M120Son10TupYasamDungusu(cariId);

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.SonucEx = ex;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult TkkHareketler()
        {
            IslemSonucu islemSonucu = new IslemSonucu();

            try
            {
                int cariId = int.Parse(HttpContext.Current.Request.Form.Get("cariID"));
                int tkkId = int.Parse(HttpContext.Current.Request.Form.Get("tkkID"));

                islemSonucu.Sonuc = 1;
                // tkkID is parsed after cariID but passed first, matching the (tkkId, cariId)
                // order of M120TkkHareketler.
                islemSonucu.SonucJSON = new BLL_VIEW_TUP_YASAM_DONGUSU().M120TkkHareketler(tkkId, cariId);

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
