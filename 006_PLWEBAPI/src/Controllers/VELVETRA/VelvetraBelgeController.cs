/*
 * Exposes POST actions that read their arguments from the posted form, hand them to business-layer
 * classes, and wrap what comes back in an IslemSonucu envelope. Success sets Sonuc to 1 with the
 * result in SonucJSON, an empty serial pool sets 2, and any exception is caught and returned as
 * Sonuc 99 with the exception in SonucEx. Every branch answers through Ok, so clients must read
 * Sonuc rather than the HTTP status to tell outcomes apart. The only shared state is a static lock
 * that makes the serial hand-out step run one request at a time within the process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using OBREVIK.View;

namespace PL_WEB_API.Controllers.VELVETRA
{
    public class VelvetraBelgeController : ApiController
    {
        /// <summary>
        /// Static so that every controller instance in the process shares it; Web API creates a new
        /// controller per request, so an instance field would not serialize anything.
        /// </summary>
        private static readonly object seriKilidi = new object();

        [HttpPost]
        public IHttpActionResult VelvetraFaturalar()
        {
            try
            {
                // A missing aranan arrives as null and is passed on unchanged; missing or
                // unparsable dates make DateTime.Parse throw, which lands in the catch as Sonuc
                // 99.
                var aranan = HttpContext.Current.Request.Form.Get("aranan");
                var tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                var tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                

                var sonuc = new MELVEREX.Entities.IslemSonucu()
                {
                    Sonuc = 1,
                    SonucJSON = new BLL_VW_INVOICE().Ara(aranan,tarih1,tarih2)
                };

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
        public IHttpActionResult VelvetraFaturaDetaylari()
        {
            try
            {
                // int.Parse throws on a missing or non-numeric fatura_id, so a bad id produces
                // Sonuc 99 rather than an empty result.
                int fatura_id = int.Parse(HttpContext.Current.Request.Form.Get("fatura_id"));                
                var sonuc = new MELVEREX.Entities.IslemSonucu()
                {
                    Sonuc = 1,
                    SonucJSON = new OBREVIK.View.VELVETRA.BLL_ZEN_VIEW_STLINE().StokHareketleriFaturaBazli(fatura_id)
                };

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
        public IHttpActionResult SonBakanlikSeriNo()
        {
            try
            {
               
                var sonuc = new MELVEREX.Entities.IslemSonucu();
                // The context is used here only to read the candidate row; the change is written
                // back through the BLL Update call below.
                MELVEREX.Model.A_MODEL context = new MELVEREX.Model.A_MODEL(MELVEREX.BaseRepository.conStr);
                // Finding the first unused serial and marking it used happen inside one lock, so
                // two concurrent requests in this process cannot both pick the same row between
                // the query and the update.
                lock (seriKilidi)
                {
                // KULLANILMA_DURUMU 0 marks a serial as free; with no ordering, FirstOrDefault
                // takes whichever free row the query returns first.
                var mevcutSeri = context.ZEN_TUP_TORSARO_SERI.Where(w => w.KULLANILMA_DURUMU == 0).FirstOrDefault();
                if (mevcutSeri != null)
                {
                    // Setting the flag to 1 before Update is what removes this serial from the
                    // next request's free set; without it the same serial would be handed out
                    // again.
                    mevcutSeri.KULLANILMA_DURUMU = 1;
                    new OBREVIK.VELVETRA.BLL_TUP_TORSARO_SERI().Update(mevcutSeri);
                    sonuc.Sonuc = 1;
                    sonuc.SonucJSON = mevcutSeri;
                }
                else
                {
                    // Sonuc 2 tells the client that no free serial is left, distinct from the 99
                    // error case; SonucJSON stays unset.
                    sonuc.Sonuc = 2;
                }
                }

                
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
        public IHttpActionResult TorsaroTupSeriNoGetir()
        {
            try
            {

                var sonuc = new MELVEREX.Entities.IslemSonucu();
                sonuc.Sonuc = 2;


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
        public IHttpActionResult TopluTupKiraUygula()
        {
            try
            {

                var sonuc = new MELVEREX.Entities.IslemSonucu();
                // The form field must hold a JSON array of TUP_KIRA_SERI_BAZLI objects; malformed
                // JSON throws and ends as Sonuc 99.
                var tup_kira_liste = Newtonsoft.Json.JsonConvert.DeserializeObject<List<MELVEREX.Entities.TUP_KIRA_SERI_BAZLI>>(HttpContext.Current.Request.Form.Get("tup_kira_liste"));
                var geriDonusMesaji = new OBREVIK.VELVETRA.BLL_YM().TopluTupKiraUygula(tup_kira_liste);
                
                // Sonuc is 1 whenever the BLL call returns, so the client has to read the returned
                // message in SonucJSON to learn how the bulk apply went.
                sonuc.Sonuc = 1;
                    sonuc.SonucJSON = geriDonusMesaji;
                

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
        public IHttpActionResult KiraUygulanacakMusteriler()
        {
            try
            {

                // A missing aranan stays null and is passed unchanged to the customer list query.
                string aranan = null;
                aranan = HttpContext.Current.Request.Form.Get("aranan");
                var sonuc = new MELVEREX.Entities.IslemSonucu()
                {
                    Sonuc = 1,
                    SonucJSON = new OBREVIK.View.VELVETRA.BLL_VIEW_KIRA_UYGULANACAK_MUSTERILER().KiraUygulanacakMusteriListesi(aranan)
                };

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
        public IHttpActionResult MalTeslimFsileriTYD()
        {
            try
            {

                var aranan = HttpContext.Current.Request.Form.Get("aranan");
                var tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                var tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                // islemTuru picks which fichenos set is searched: exactly 1 selects the seven
                // codes below, and every other value, such as 12 or 3, falls to the else branch
                // with codes 6 and 7.
                int islemTuru = int.Parse(HttpContext.Current.Request.Form.Get("islemTuru"));  // 1 müşteri, 12 saha
                // The empty list is always replaced by one of the two branches, so it never
                // reaches the query empty.
                List<Int16> fichenos = new List<short>();
                if(islemTuru == 1)
                {
                    fichenos = new List<Int16>
                    {
                        4,  //giriş müşteri
                        5, //çıkış müşteri
                        8, //sanayi teslim alması
                        9, //sanayi teslim etmesi 
                        10,  //giriş açık saha
                        11, //Çıkış açık saha
                        101   //sanayi sevk irsaliyesi
                    };
                }
                else
                {
                    // Example: islemTuru = 12 gives fichenos {6, 7}. MalTeslimFisleriFisBazli
                    // repeats both lists, so a code change must be made in both actions.
                    fichenos = new List<Int16>
                    {
                        6, //açık satış(dolumlu)
                        7, //açık satış(dolumsuz)
                    };
                }
                var sonuc = new MELVEREX.Entities.IslemSonucu()
                {
                    Sonuc = 1,
                    SonucJSON = new OBREVIK.View.VELVETRA.BLL_VIEW_TUP_YASAM_DONGUSU().MalteslimFisleriTYD(aranan, fichenos,tarih1,tarih2)
                };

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
        public IHttpActionResult MalTeslimFisleriFisBazli()
        {
            try
            {

                var aranan = HttpContext.Current.Request.Form.Get("aranan");
                var tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                var tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                // Same selection as in MalTeslimFsileriTYD: 1 yields the seven codes below,
                // anything else yields 6 and 7.
                int islemTuru = int.Parse(HttpContext.Current.Request.Form.Get("islemTuru"));  // 1 müşteri, 12 saha
                List<Int16> fichenos = new List<short>();
                if (islemTuru == 1)
                {
                    fichenos = new List<Int16>
                    {
                        4,  //giriş müşteri
                        5, //çıkış müşteri
                        8, //sanayi teslim alması
                        9, //sanayi teslim etmesi 
                        10,  //giriş açık saha
                        11, //Çıkış açık saha
                        101   //sanayi sevk irsaliyesi
                    };
                }
                else
                {
                    fichenos = new List<Int16>
                    {
                        6, //açık satış(dolumlu)
                        7, //açık satış(dolumsuz)
                    };
                }
                // Unlike MalTeslimFsileriTYD, islemTuru itself is forwarded alongside the derived
                // code list.
                var sonuc = new MELVEREX.Entities.IslemSonucu()
                {
                    Sonuc = 1,
                    SonucJSON = new OBREVIK.View.VELVETRA.BLL_VIEW_TUP_YASAM_DONGUSU().MalteslimFisleriFisBazli(aranan, fichenos, tarih1, tarih2,islemTuru)
                };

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
        public IHttpActionResult MalTeslimFisiWithFisDetay()
        {
            try
            {

                // docode is passed as a raw string with no parsing, so a missing field reaches the
                // query as null instead of failing here.
                var docode = HttpContext.Current.Request.Form.Get("docode");
                
                var sonuc = new MELVEREX.Entities.IslemSonucu()
                {
                    Sonuc = 1,
                    SonucJSON = new OBREVIK.View.VELVETRA.BLL_VIEW_TUP_YASAM_DONGUSU().MalTeslimFisiWithFisDetay(docode)
                };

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
        public IHttpActionResult MalTeslimFisDetaylariFisBazliMusteriGirisCikis()
        {
            try
            {

                // Takes the same docode input as MalTeslimFisiWithFisDetay but calls the customer
                // in/out detail query.
                var docode = HttpContext.Current.Request.Form.Get("docode");

                var sonuc = new MELVEREX.Entities.IslemSonucu()
                {
                    Sonuc = 1,
                    SonucJSON = new OBREVIK.View.VELVETRA.BLL_VIEW_TUP_YASAM_DONGUSU().MalteslimFisiDetaylariFisBazliMusteriGirisCikis(docode)
                };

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
