/*
 * Handles filling operations and filling-ramp records through POST actions that parse form fields,
 * call business-layer classes, and return an IslemSonucu. Success is Sonuc 1 with data in
 * SonucJSON, and failures are caught and returned as Sonuc 99 with the exception; every reply goes
 * out through Ok with HTTP 200. DolumOperasyonu turns a comma-separated id list and optional JSON
 * gas data into typed arguments for a single call, while dolumBilgisiGirisi loads the lifecycle
 * rows of one filling and writes a description into each. DolumRampaSil departs from the pattern:
 * its Sonuc comes straight from the business layer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using OBREVIK.View;
using MELVEREX.Model;

namespace PL_WEB_API.Controllers.VELVETRA
{
    public class VelvetraDolumController : ApiController
    {

        [HttpPost]
        public IHttpActionResult DolumOperasyonu()
        {
            try
            {
                // Starts empty so that a request without uretilecek_gazlar still passes a non-null
                // list to DolumOperasyonu.
                List<MELVEREX.Entities.GazDolumUretimOp> gazDolumUretimOps = new List<MELVEREX.Entities.GazDolumUretimOp>();
                var seri_no = HttpContext.Current.Request.Form.Get("seri_no");
                var parti_no = HttpContext.Current.Request.Form.Get("parti_no");
                int depo_nr = int.Parse(HttpContext.Current.Request.Form.Get("depo_nr"));
                // Split is called on the raw field, so a missing tkk_list throws
                // NullReferenceException and the request ends as Sonuc 99.
                string[] tkk_list = HttpContext.Current.Request.Form.Get("tkk_list").Split(',');
                int rampa_id = int.Parse(HttpContext.Current.Request.Form.Get("rampa_id"));
                // The numeric and date fields are required; a missing or badly formatted value
                // throws inside the try and returns Sonuc 99 before any filling work starts.
                int doldurulacakTupSayisi = int.Parse(HttpContext.Current.Request.Form.Get("rampada_doldurulacak_tup_sayisi"));
                DateTime dolumBaslangic = DateTime.Parse(HttpContext.Current.Request.Form.Get("dolum_baslangic"));
                DateTime dolumBitis = DateTime.Parse(HttpContext.Current.Request.Form.Get("dolum_bitis"));
                // The gas list is optional: the field is deserialized only when present, otherwise
                // the empty list from above is used.
                if(HttpContext.Current.Request.Form.Get("uretilecek_gazlar") != null)
                {
                    gazDolumUretimOps = Newtonsoft.Json.JsonConvert.DeserializeObject<List<MELVEREX.Entities.GazDolumUretimOp>>(HttpContext.Current.Request.Form.Get("uretilecek_gazlar"));
                }
               


                List<int> tkkListINT = new List<int>();
                foreach (var item in tkk_list)
                {
                    // Skips empty pieces left by leading, doubled or trailing commas, e.g. "3,,5,"
                    // becomes [3, 5]; a non-numeric piece such as "x" still makes int.Parse throw.
                    if(item != "")
                    {
                        tkkListINT.Add(int.Parse(item));
                    }
                    
                }

                var sonuc = new MELVEREX.Entities.IslemSonucu()
                {
                    Sonuc = 1,
                    SonucJSON = new OBREVIK.VELVETRA.BLL_TUP_DOLUM_ISLEM().DolumOperasyonu(seri_no, parti_no, depo_nr, tkkListINT, rampa_id, doldurulacakTupSayisi, dolumBaslangic, dolumBitis, gazDolumUretimOps)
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
        public IHttpActionResult DolumRampaEkleGuncelle()
        {
            try
            {
                
                // dolum_rampa_json must deserialize into a ZEN_DOLUM_RAMPA; whether it is inserted
                // or updated is decided inside EkleGuncelle.
                var dolumRampa = Newtonsoft.Json.JsonConvert.DeserializeObject<ZEN_DOLUM_RAMPA>(HttpContext.Current.Request.Form.Get("dolum_rampa_json"));
                var sonuc = new MELVEREX.Entities.IslemSonucu()
                {
                    Sonuc = 1,
                    SonucJSON = new OBREVIK.VELVETRA.BLL_DOLUM_RAMPA().EkleGuncelle(dolumRampa)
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
        public IHttpActionResult DolumRampaListele()
        {
            try
            {

                string aranan="";
                aranan = HttpContext.Current.Request.Form.Get("aranan");
                var depoID = int.Parse(HttpContext.Current.Request.Form.Get("depo_id"));
                // rampa_id is optional and defaults to -1 when absent, while depo_id has no
                // default and must be sent.
                var rampaID =int.Parse( HttpContext.Current.Request.Form.Get("rampa_id") ?? "-1");
                var sonuc = new MELVEREX.Entities.IslemSonucu()
                {
                    Sonuc = 1,
                    SonucJSON = new OBREVIK.View.VELVETRA.BLL_VIEW_DOLUM_RAMPA().Ara(depoID, aranan, rampaID)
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
        public IHttpActionResult DolumRampaGetirID()
        {
            try
            {

                int rampaID = int.Parse(HttpContext.Current.Request.Form.Get("rampa_id"));
                var sonuc = new MELVEREX.Entities.IslemSonucu();
                
                sonuc.Sonuc = 1;
                // FirstOrDefault yields null when no ramp has this ID, and the reply is still
                // Sonuc 1, so clients must check SonucJSON for null.
                sonuc.SonucJSON = new OBREVIK.VELVETRA.BLL_DOLUM_RAMPA().GetAll(a=>a.ID==rampaID).FirstOrDefault();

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
        public IHttpActionResult DolumRampaSil()
        {
            try
            {
                int rampaID = int.Parse(HttpContext.Current.Request.Form.Get("rampa_id"));
                
                var sonuc = new MELVEREX.Entities.IslemSonucu();
                // Sonuc carries the BLL's return value directly and SonucJSON is left empty, so
                // the meaning of the code is decided in DolumRampaSil.
                sonuc.Sonuc = new OBREVIK.VELVETRA.BLL_DOLUM_RAMPA().DolumRampaSil(rampaID);
                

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
        public IHttpActionResult DoldurulanTuplerDolumIDList()
        {
            try
            {
                // Expects a JSON array of ints such as "[3,7]"; anything else throws and returns
                // Sonuc 99.
                List<int> dolumIDList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<int>>(HttpContext.Current.Request.Form.Get("dolumIDList"));
                var sonuc = new MELVEREX.Entities.IslemSonucu()
                {
                    Sonuc = 1,
                    SonucJSON = new OBREVIK.VELVETRA.BLL_TUP_DOLUM_ISLEM().DoldurulanTuplerDolumIDList(dolumIDList)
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
        public IHttpActionResult DolumAnaliziGetirTkkIDDolumIslemID()
        {
            try
            {
                // Both ids are required integers; either one missing or non-numeric gives Sonuc
                // 99.
                int tkkID = int.Parse(HttpContext.Current.Request.Form.Get("tkkID"));
                int dolumIslemID = int.Parse(HttpContext.Current.Request.Form.Get("dolumIslemID"));

                var sonuc = new MELVEREX.Entities.IslemSonucu()
                {
                    Sonuc = 1,
                    SonucJSON = new OBREVIK.VELVETRA.BLL_GAZ_LAB_ANALIZ().DolumAnaliziGetirTkkIDDolumIslemID(tkkID, dolumIslemID)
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
        public IHttpActionResult dolumBilgisiGirisi()
        {
            // basarili starts false and stays false when no rows are updated, which makes the
            // reply Sonuc 0.
            bool basarili = false;
            // Created before the try so the catch can fill the same object with 99 and the
            // exception.
            MELVEREX.Entities.IslemSonucu sonuc = new MELVEREX.Entities.IslemSonucu();
            try
            {
                List<ZEN_TUP_YASAM_DONGUSU> sonList = new List<ZEN_TUP_YASAM_DONGUSU>();
                // -1 is the no-id value: an absent tydId, or one that is 0 or below, skips the
                // update loop entirely.
                int dolumID = -1;
                if (HttpContext.Current.Request.Form.Get("tydId") != null)
                {
                    dolumID = int.Parse(HttpContext.Current.Request.Form.Get("tydId"));
                }
                    
                var dolumBilgi = HttpContext.Current.Request.Form.Get("dolumBilgi");
                if (dolumID > 0)
                {
                    // Loads every lifecycle row linked to this filling by DOLUM_ISLEM_ID; each one
                    // gets the same dolumBilgi text in ACIKLAMA.
                    var liste = new OBREVIK.VELVETRA.BLL_TUP_YASAM_DONGUSU().GetAll(a => a.DOLUM_ISLEM_ID == dolumID).ToList();
                    
                    foreach (var item in liste)
                    {
                        item.ACIKLAMA = dolumBilgi;
                        // basarili is overwritten on each pass, so the final Sonuc follows the
                        // last Update: with three rows returning true, false, true the reply is
                        // Sonuc 1.
                        basarili = new OBREVIK.VELVETRA.BLL_TUP_YASAM_DONGUSU().Update(item);
                        sonList.Add(item);
                    }
                    
                }

                if (basarili) sonuc.Sonuc = 1;
                else sonuc.Sonuc = 0;
                    // Every row passed to Update is returned in both the 1 and 0 cases; with no
                    // matching rows the list is empty.
                    sonuc.SonucJSON = sonList;
                return Ok(sonuc);

            }
            catch (Exception ex)
            {
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }

        [HttpPost]
        public IHttpActionResult GazTankListesi()
        {
            try
            {
                string aranan = "";
                // A missing aranan leaves null here, replacing the empty-string default.
                aranan = HttpContext.Current.Request.Form.Get("aranan");
              
                var sonuc = new MELVEREX.Entities.IslemSonucu();
                sonuc.Sonuc = 1;
                sonuc.SonucJSON = new OBREVIK.View.VELVETRA.BLL_VIEW_GAZ_TANK_LISTESI().GazTankListesi(aranan);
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
