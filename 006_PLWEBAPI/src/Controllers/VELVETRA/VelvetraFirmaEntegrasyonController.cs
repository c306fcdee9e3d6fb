/*
 * Serves firm-integration lookups and pairing records through POST actions that read the form,
 * call business-layer classes, and wrap the outcome in an IslemSonucu. Two lookups report Sonuc 1
 * for a hit and 2 for a null result, while the listing, saving and by-id actions report 1 whenever
 * the call returns. Exceptions from parsing or the business layer are caught and returned as Sonuc
 * 99 with the exception, always with HTTP 200.
 */
using MELVEREX.Model;
using System;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace PL_WEB_API.Controllers.VELVETRA
{
    public class VelvetraFirmaEntegrasyonController : ApiController
    {
        [HttpPost]
        public IHttpActionResult TupKimlikKartiAra()
        {
            try
            {
                string aranan = "";
                aranan = HttpContext.Current.Request.Form.Get("aranan");
                // aktif is required and must fit a short; a missing or non-numeric value makes
                // short.Parse throw and the request returns 99.
                var aktif = short.Parse(HttpContext.Current.Request.Form.Get("aktif"));
                var sonuc = new MELVEREX.Entities.IslemSonucu();
                sonuc.Sonuc = 1;
                // The two trailing arguments are fixed at -1 for every call from this action.
                sonuc.SonucJSON = new OBREVIK.View.VELVETRA.BLL_VIEW_TUP_KIMLIK_KARTI().TupKimlikKartiAra(aranan, aktif, -1, -1);
                return Ok(sonuc);

            }
            catch (Exception ex)
            {
                var msg = new MELVEREX.Entities.IslemSonucu()
                {
                    Sonuc = 99,
                    SonucEx = ex
                };
                return Ok(msg);
            }
        }

        [HttpPost]
        public IHttpActionResult EslestirmeKontrol()
        {
            try
            {
                // firmaEslestirmeJson must deserialize into a ZEN_ENTEGRASYON_FIRMA_ESLESTIRME;
                // EslestirmeEkle reads the same field into the same type.
                var data  = Newtonsoft.Json.JsonConvert.DeserializeObject<ZEN_ENTEGRASYON_FIRMA_ESLESTIRME>(HttpContext.Current.Request.Form.Get("firmaEslestirmeJson"));
                MELVEREX.Entities.IslemSonucu sonuc = new MELVEREX.Entities.IslemSonucu();
                var eslestirme = new OBREVIK.VELVETRA.BLL_ENTEGRASYON_FIRMA_ESLESTIRME().EslestirmeKontrol(data);
                // Sonuc 2 signals that no matching pairing was found and SonucJSON then holds
                // null, so clients can branch on Sonuc rather than on the payload.
                if (eslestirme != null)
                    sonuc.Sonuc = 1;
                else
                    sonuc.Sonuc = 2;
                sonuc.SonucJSON = eslestirme;
                return Ok(sonuc);

            }
            catch (Exception ex)
            {
                var msg = new MELVEREX.Entities.IslemSonucu()
                {
                    Sonuc = 99,
                    SonucEx = ex
                };
                return Ok(msg);
            }
        }

        [HttpPost]
        public IHttpActionResult EslestirmeEkle()
        {
            try
            {
                var data = Newtonsoft.Json.JsonConvert.DeserializeObject<ZEN_ENTEGRASYON_FIRMA_ESLESTIRME>(HttpContext.Current.Request.Form.Get("firmaEslestirmeJson"));
                MELVEREX.Entities.IslemSonucu sonuc = new MELVEREX.Entities.IslemSonucu();               
                sonuc.Sonuc = 1;
                // Sonuc is 1 as soon as FirmaEslestirmeEkleGuncelle returns; its return value goes
                // back unchanged in SonucJSON.
                sonuc.SonucJSON = new OBREVIK.VELVETRA.BLL_ENTEGRASYON_FIRMA_ESLESTIRME().FirmaEslestirmeEkleGuncelle(data);
                return Ok(sonuc);

            }
            catch (Exception ex)
            {
                var msg = new MELVEREX.Entities.IslemSonucu()
                {
                    Sonuc = 99,
                    SonucEx = ex
                };
                return Ok(msg);
            }
        }
        [HttpPost]
        public IHttpActionResult EntegrasyonFirmaGetirEntCariID()
        {
            try
            {
                int entCariID = int.Parse(HttpContext.Current.Request.Form.Get("entCariID"));
                MELVEREX.Entities.IslemSonucu sonuc = new MELVEREX.Entities.IslemSonucu();                         
                var eslestirme = new OBREVIK.VELVETRA.BLL_ENTEGRASYON_FIRMA().EntegrasyonFirmaGetirEntCariID(entCariID);
                // Same found/not-found split as EslestirmeKontrol: 1 with the firm record, 2 with
                // null.
                if (eslestirme != null)
                    sonuc.Sonuc = 1;
                else
                    sonuc.Sonuc = 2;
                sonuc.SonucJSON = eslestirme;
                return Ok(sonuc);

            }
            catch (Exception ex)
            {
                var msg = new MELVEREX.Entities.IslemSonucu()
                {
                    Sonuc = 99,
                    SonucEx = ex
                };
                return Ok(msg);
            }
        }

        [HttpPost]
        public IHttpActionResult EslestirilenKayitlar()
        {
            try
            {
                string aranan = "";
                // A missing aranan becomes null and is passed to Listele as is.
                aranan = HttpContext.Current.Request.Form.Get("aranan");                
                var sonuc = new MELVEREX.Entities.IslemSonucu();
                sonuc.Sonuc = 1;
                sonuc.SonucJSON = new OBREVIK.View.VELVETRA.BLL_VIEW_ENTEGRASYON_FIRMA_ESLESTIRME().Listele(aranan);
                return Ok(sonuc);

            }
            catch (Exception ex)
            {
                var msg = new MELVEREX.Entities.IslemSonucu()
                {
                    Sonuc = 99,
                    SonucEx = ex
                };
                return Ok(msg);
            }
        }

        [HttpPost]
        public IHttpActionResult FirmaEslestirmeGetirID()
        {
            try
            {
                // The form key is lowercase "id"; a missing or non-numeric value throws and
                // returns Sonuc 99. Unlike the lookups above, Sonuc is set to 1 without checking
                // the result for null.
                int ID = int.Parse(HttpContext.Current.Request.Form.Get("id"));
                MELVEREX.Entities.IslemSonucu sonuc = new MELVEREX.Entities.IslemSonucu();                
                sonuc.Sonuc = 1;
                sonuc.SonucJSON = new OBREVIK.VELVETRA.BLL_ENTEGRASYON_FIRMA_ESLESTIRME().FirmaEslestirmeGetirID(ID);
                return Ok(sonuc);

            }
            catch (Exception ex)
            {
                var msg = new MELVEREX.Entities.IslemSonucu()
                {
                    Sonuc = 99,
                    SonucEx = ex
                };
                return Ok(msg);
            }
        }

    }
}
