/*
 * Anonymous-facing endpoints for service addresses, the user list, demo account creation, login
 * and phone verification. Each action reads its inputs from the posted form via
 * HttpContext.Current and wraps the work in an IslemSonucu, with Sonuc 1 on success and 99 with
 * the caught exception on failure. Every result goes out through Ok, so the HTTP status is 200
 * even when the operation failed, and callers must check Sonuc. DemoAyarla also appends the new
 * user to the static BLL_SABIT.kullaniciListesi, which is shared across requests.
 */
using OBREVIK;
using OBREVIK.Base;
using MELVEREX;
using MELVEREX.Entities;
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;

namespace PL_WEB_API.Controllers.M320
{

    public class NoAuthController : ApiController
    {
        [HttpGet]
        public IHttpActionResult ServisAdresleri()
        {
            IslemSonucu sonuc = new IslemSonucu();

            try
            {
                sonuc.Sonuc = 1;
                // Returns the configured service addresses as they are held in the shared
                // firmaConfig, without any transformation.
                sonuc.SonucJSON = MELVEREX.BaseRepository.firmaConfig.ServisAdresleri;
            }
            catch (Exception ex)
            {
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
            }

            return Ok(sonuc);
        }

        [HttpGet]
        public IHttpActionResult Personeller()
        {
            IslemSonucu sonuc = new IslemSonucu();

            try
            {
                List<MELVEREX.Model.VW_001_MMX_CLIENT> kullanicilar = new OBREVIK.View.BLL_VW_MMX_CLIENT().GetAll().ToList();
                // Blanks SLSMAN_PASSWORD on every item before the list is placed in the response,
                // so password values are not serialized to the caller.
                kullanicilar.ForEach(a => a.SLSMAN_PASSWORD = "");

                sonuc.Sonuc = 1;
                sonuc.SonucJSON = kullanicilar;
            }
            catch (Exception ex)
            {
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
            }

            return Ok(sonuc);
        }

        [HttpPost]
        public IHttpActionResult DemoAyarla()
        {
            try
            {
                //iletisim-tel, yetkili, firma_unvan, alici_eposta
                string emailAlici = HttpContext.Current.Request.Form.Get("alici_eposta");
                string iletisimTel = HttpContext.Current.Request.Form.Get("iletisim_tel");
                string yetkili = HttpContext.Current.Request.Form.Get("yetkili");
                string firmaAdi = HttpContext.Current.Request.Form.Get("firma_unvan");

                BLL_SLSMAN bll = new BLL_SLSMAN();
                // Field order differs from the form read above: the call takes e-mail, phone,
                // contact person, then company title.
                VW_001_MMX_CLIENT kullanici = bll.DemoKullanicisiOlustur(emailAlici, iletisimTel, yetkili, firmaAdi);

                IslemSonucu sonuc = new IslemSonucu() { SonucJSON = kullanici, Sonuc = 1 };
                // Runs only after the demo user was created; if DemoKullanicisiOlustur throws, the
                // shared list is left unchanged and the catch returns Sonuc 99.
                OBREVIK.Base.BLL_SABIT.kullaniciListesi.Add(kullanici);

                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu() { SonucEx = ex, Sonuc = 99 };
                return Ok(sonuc);
            }

        }


        [HttpPost]
        public IHttpActionResult Giris()
        {
            try
            {
                string kullaniciAdi = HttpContext.Current.Request.Form.Get("kullanici_adi");
                string sifre = HttpContext.Current.Request.Form.Get("sifre");


                // Matches username and password exactly inside the filter; FirstOrDefault yields
                // null when no row matches.
                VW_001_MMX_CLIENT kullanici = new OBREVIK.View.BLL_VW_MMX_CLIENT().GetAll(x => x.SLSMAN_USERNAME == kullaniciAdi && x.SLSMAN_PASSWORD == sifre).FirstOrDefault();
                // Sonuc 2 means no matching user, and SonucJSON is then null; 1 carries the found
                // user.
                IslemSonucu sonuc = new IslemSonucu() { Sonuc = kullanici == null ? 2 : 1, SonucJSON = kullanici };

                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu() { SonucEx = ex, Sonuc = 99 };
                return Ok(sonuc);
            }

        }



        [HttpGet]
        public IHttpActionResult Deneme()
        {
            IslemSonucu sonuc = new IslemSonucu();
            BLL_REST_SERVIS bll = new BLL_REST_SERVIS();
            // This action has no try/catch, so an exception from this call reaches the Web API
            // pipeline instead of becoming Sonuc 99.
            bll.NakitTahsilatOdemeKaydet((MMX_001_01_COLLECTION_PAYMENT)null);
            return Ok(sonuc);
        }


        [HttpPost]
        public IHttpActionResult TelefonDogrulama()
        {
            // Sonuc starts at 1, so any value TelefonDogrulama returns counts as success; only an
            // exception switches it to 99.
            IslemSonucu sonuc = new IslemSonucu() { Sonuc = 1 };
            try
            {
                string telefonNo = HttpContext.Current.Request.Form.Get("telefonNo");
                string dogrulamaKodu = HttpContext.Current.Request.Form.Get("dogrulamaKodu");
                sonuc.SonucJSON = new OBREVIK.BLL_MMX_BILDIRIM().TelefonDogrulama(telefonNo, dogrulamaKodu);
            }
            catch (Exception ex)
            {
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
            }

            return Ok(sonuc);
        }

    }
}
