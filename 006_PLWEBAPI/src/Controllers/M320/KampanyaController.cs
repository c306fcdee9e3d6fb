/*
 * Exposes campaign headers and campaign lines over HTTP: listing, fetching, adding or updating and
 * deleting them, and finding the lines that apply to a customer and a set of material codes. Each
 * action reads its inputs from posted form fields, either plain IDs or JSON bodies. It passes them
 * to a new business-layer object created for that call and wraps the outcome in an IslemSonucu.
 * Sonuc is 1 on success and 99 when any exception is caught, with the exception placed in SonucEx.
 * Every action answers through Ok, so callers must check Sonuc rather than the HTTP status.
 */
using OBREVIK.View;
using MELVEREX.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using MELVEREX.Entities;
using OBREVIK;

namespace PL_WEB_API.Controllers.M320
{
    /// <summary>
    /// The attribute is on the class, so every action below requires an authenticated request.
    /// </summary>
    [Authorize]
    public class KampanyaController : ApiController
    {
        [HttpGet]
        public IHttpActionResult KampanyaListesi()
        {
            try
            {
                IslemSonucu s = new IslemSonucu();
                // ToList makes any deferred query run here, inside the try, so a failing read is
                // reported as Sonuc 99 instead of failing later during serialization.
                s.SonucJSON = new BLL_VW_KAMPANYA().GetAll().ToList();
                s.Sonuc = 1;
                return Ok(s);
            }
            catch (Exception ex)
            {
                IslemSonucu s = new IslemSonucu();
                s.SonucEx = ex;
                s.Sonuc = 99;
                return Ok(s);
            }
        }

        [HttpPost]
        public IHttpActionResult KampanyaDetaylari()
        {
            try
            {
                // A missing or non-numeric kampanya_id makes Parse throw, which lands in the catch
                // and returns Sonuc 99 with no lookup done.
                int kampanyaID = Int32.Parse(HttpContext.Current.Request.Form.Get("kampanya_id"));
                IslemSonucu s = new IslemSonucu();
                // Lines are matched to their header through CAMPCARDREF; an ID with no lines gives
                // an empty list with Sonuc 1.
                s.SonucJSON = new BLL_KAMPANYA_DETAY().GetAll(x=>x.CAMPCARDREF==kampanyaID).ToList();
                s.Sonuc = 1;
                return Ok(s);
            }
            catch (Exception ex)
            {
                IslemSonucu s = new IslemSonucu();
                s.SonucEx = ex;
                s.Sonuc = 99;
                return Ok(s);
            }
        }

        [HttpPost]
        public IHttpActionResult KampanyaSil()
        {
            try
            {
                int kampanyaID = Int32.Parse(HttpContext.Current.Request.Form.Get("kampanya_id"));
                IslemSonucu s = new IslemSonucu();

                // Only the key is set on this entity, so Delete is given a record identified by
                // LOGICALREF alone.
                LG_001_CAMPAIGN campaign = new LG_001_CAMPAIGN();
                campaign.LOGICALREF = kampanyaID;
                new BLL_KAMPANYA().Delete(campaign);

                // The header is deleted before its lines are read and deleted one by one. If one
                // line delete throws, the header and the lines already handled stay deleted while
                // the response reports 99.
                List<LG_001_CMPGNLINE> campaignDetail = new BLL_KAMPANYA_DETAY().GetAll(x => x.CAMPCARDREF == kampanyaID).ToList();
                foreach (var item in campaignDetail)
                {
                    new BLL_KAMPANYA_DETAY().Delete(item);
                }

                s.Sonuc = 1;
                return Ok(s);
            }
            catch (Exception ex)
            {
                IslemSonucu s = new IslemSonucu();
                s.SonucEx = ex;
                s.Sonuc = 99;
                return Ok(s);
            }
        }

        [HttpPost]
        public IHttpActionResult KampanyaEkleGuncelle()
        {
            try
            {
                LG_001_CAMPAIGN campaign = JsonConvert.DeserializeObject<LG_001_CAMPAIGN>(HttpContext.Current.Request.Form.Get("kampanya_json"));
                IslemSonucu s = new IslemSonucu();

                // LOGICALREF of -1 marks a new record. For example, {"LOGICALREF":-1,...} goes to
                // Add and {"LOGICALREF":42,...} goes to Update; posting the literal null leaves
                // campaign null, and the property read throws into the catch.
                if (campaign.LOGICALREF == -1)
                {
                    new BLL_KAMPANYA().Add(campaign);
                }
                else
                {
                    new BLL_KAMPANYA().Update(campaign);
                }

                s.Sonuc = 1;
                return Ok(s);
            }
            catch (Exception ex)
            {
                IslemSonucu s = new IslemSonucu();
                s.SonucEx = ex;
                s.Sonuc = 99;
                return Ok(s);
            }
        }

        [HttpPost]
        public IHttpActionResult KampanyaDetayEkleGuncelle()
        {
            try
            {
                LG_001_CMPGNLINE campaignDetail = JsonConvert.DeserializeObject<LG_001_CMPGNLINE>(HttpContext.Current.Request.Form.Get("kampanya_detay_json"));
                IslemSonucu s = new IslemSonucu();

                // The same -1 rule as for headers picks Add or Update for a single campaign line.
                if (campaignDetail.LOGICALREF == -1)
                {
                    new BLL_KAMPANYA_DETAY().Add(campaignDetail);
                }
                else
                {
                    new BLL_KAMPANYA_DETAY().Update(campaignDetail);
                }

                s.Sonuc = 1;
                return Ok(s);
            }
            catch (Exception ex)
            {
                IslemSonucu s = new IslemSonucu();
                s.SonucEx = ex;
                s.Sonuc = 99;
                return Ok(s);
            }
        }

        [HttpPost]
        public IHttpActionResult KampanyaDetaySil()
        {
            try
            {
                int kampanyaDetayID = Int32.Parse(HttpContext.Current.Request.Form.Get("kampanya_detay_id"));
                IslemSonucu s = new IslemSonucu();

                // As with header deletion, a key-only line entity is passed to Delete, and no
                // lines of other campaigns are touched.
                LG_001_CMPGNLINE campaignDetail = new LG_001_CMPGNLINE();
                campaignDetail.LOGICALREF = kampanyaDetayID;
                new BLL_KAMPANYA_DETAY().Delete(campaignDetail);

                s.Sonuc = 1;
                return Ok(s);
            }
            catch (Exception ex)
            {
                IslemSonucu s = new IslemSonucu();
                s.SonucEx = ex;
                s.Sonuc = 99;
                return Ok(s);
            }
        }

        [HttpPost]
        public IHttpActionResult UygulanacakKampanyaDetaylari()
        {
            try
            {
                // Any of these customer fields may be absent from the form, in which case Get
                // returns null and that null is passed on unchanged.
                string cariKodu = HttpContext.Current.Request.Form.Get("cari_kodu");
                string cari_specode = HttpContext.Current.Request.Form.Get("cari_specode");
                string cari_specode2 = HttpContext.Current.Request.Form.Get("cari_specode2");
                string cari_specode3 = HttpContext.Current.Request.Form.Get("cari_specode3");
                string cari_specode4 = HttpContext.Current.Request.Form.Get("cari_specode4");
                string cari_specode5 = HttpContext.Current.Request.Form.Get("cari_specode5");
                // For example, "A1,B2" gives ["A1","B2"] with any spaces kept, and an empty field
                // gives one empty code. If the field is missing entirely, Split is called on null
                // and the request ends with Sonuc 99.
                string[] malzemeKoduArray = HttpContext.Current.Request.Form.Get("malzeme_kodu_array").Split(',');
                List<string> malzemeKodlari = malzemeKoduArray.ToList();

                IslemSonucu s = new IslemSonucu();
                s.SonucJSON = new BLL_VW_KAMPANYA_DETAY().UygulanacakKampanyaDetaylari(cariKodu, cari_specode, cari_specode2, cari_specode3, cari_specode4, cari_specode5, malzemeKodlari);
                s.Sonuc = 1;
                return Ok(s);
            }
            catch (Exception ex)
            {
                IslemSonucu s = new IslemSonucu();
                s.SonucEx = ex;
                s.Sonuc = 99;
                return Ok(s);
            }
        }

        [HttpPost]
        public IHttpActionResult GetCampaignById()
        {
            // The result object is created before the try so the catch fills in the same instance.
            IslemSonucu s = new IslemSonucu();
            try
            {
                // kampanyaIdList must be a JSON array such as "[3,7]". The filter keeps campaigns
                // whose LOGICALREF is in it, so repeated IDs add no duplicate rows and unknown IDs
                // add nothing.
                List<int> campaignIdList = JsonConvert.DeserializeObject<List<int>>(HttpContext.Current.Request.Form.Get("kampanyaIdList"));
                List<LG_001_CAMPAIGN> campaign = new List<LG_001_CAMPAIGN>();
                campaign = new BLL_KAMPANYA().GetAll(a => campaignIdList.Contains(a.LOGICALREF)).ToList();
                s.SonucJSON =campaign;
                s.Sonuc = 1;
                return Ok(s);  

            }
            catch (Exception ex)
            {
                
                s.SonucEx = ex;
                s.Sonuc = 99;
                return Ok(s);
            }
        }
    }
}
