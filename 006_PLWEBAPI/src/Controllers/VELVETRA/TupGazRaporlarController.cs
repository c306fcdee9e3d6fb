/*
 * Serves report endpoints for tube lifecycle, tube inspections, summary counts, filling
 * traceability and tube identity card status. Each action reads form fields from the current
 * request and converts them to int, short, DateTime or lists. Several actions then pick a report
 * method on a business-layer view class from a numeric selector. The result is wrapped in an
 * IslemSonucu and returned through Ok: Sonuc 1 on success, or Sonuc 99 with the caught exception
 * in SonucEx. Actions share no state and each builds its own business object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using PL_WEB_API.Models;
using MELVEREX.Entities;
using Newtonsoft.Json;
using System.Web;
using OBREVIK.View.VELVETRA;
using MELVEREX.Model;
using OBREVIK.VELVETRA;

namespace PL_WEB_API.Controllers.VELVETRA
{
    /// <summary>
    /// As in the other controllers here, inputs come from HttpContext.Current.Request.Form, and
    /// failures are reported inside the body rather than through the HTTP status.
    /// </summary>
    public class TupGazRaporlarController : ApiController
    {
        /// <summary>
        /// Tüp yaşam döngüsü raporları
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult TupYasamDongusuRaporlar()
        {
            try
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;
                // rapor_tur_id selects the report: 1, 2, 3, 4 or 99. Any other value matches no
                // branch and returns Sonuc 1 with SonucJSON left unset.
                int rapor_tur_id = int.Parse(HttpContext.Current.Request.Form.Get("rapor_tur_id"));
                var aranan = HttpContext.Current.Request.Form.Get("aranan");
                // Every int, short and date field below is parsed unconditionally. A missing or
                // invalid one fails the whole request with Sonuc 99, even if the chosen report
                // would not use it.
                int tkk_id = int.Parse(HttpContext.Current.Request.Form.Get("tkk_id"));
                // hareket_tipi_liste is a comma-separated list of movement type codes. If the
                // field is absent it is null, the Split below throws, and the request ends as
                // Sonuc 99.
                string hareket_tipi_liste = HttpContext.Current.Request.Form.Get("hareket_tipi_liste");
                DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                int musteri_id = int.Parse(HttpContext.Current.Request.Form.Get("musteri_id"));
                string dolum_parti_no = HttpContext.Current.Request.Form.Get("dolum_parti_no");
                string dolum_seri_no = HttpContext.Current.Request.Form.Get("dolum_seri_no");
                int tup_stok_id = int.Parse(HttpContext.Current.Request.Form.Get("tup_stok_id"));
                int tup_sahip_id = int.Parse(HttpContext.Current.Request.Form.Get("tup_sahip_id"));
                short kaynak_depo_nr = short.Parse(HttpContext.Current.Request.Form.Get("kaynak_depo_nr"));
                short hedef_depo_nr = short.Parse(HttpContext.Current.Request.Form.Get("hedef_depo_nr"));

                var hareket_tipi_listesi = new List<short>(); 
                // Empty pieces are skipped, so "" gives an empty list and "1,,3" gives [1, 3]. A
                // piece made only of spaces still reaches Int16.Parse and fails.
                foreach (var st in hareket_tipi_liste.Split(','))
                {
                    if (st != String.Empty)
                    {
                        hareket_tipi_listesi.Add(Int16.Parse(st));
                    }
                }
                if (rapor_tur_id == 1)
                {
                    sonuc.SonucJSON = new BLL_VIEW_TUP_YASAM_DONGUSU().TydStokBazli(aranan, tkk_id, hareket_tipi_listesi, tarih1, tarih2, musteri_id, dolum_parti_no, dolum_seri_no, tup_stok_id, tup_sahip_id, kaynak_depo_nr, hedef_depo_nr);
                }
                else if (rapor_tur_id == 2)
                {
                    // seri_no stays empty unless the optional "seri_no" field is posted.
                    string seri_no ="";
                    if (HttpContext.Current.Request.Form.Get("seri_no") != null)
                    {
                        seri_no = HttpContext.Current.Request.Form.Get("seri_no");
                        if (seri_no!="")
                        {
                            // A non-empty serial number overrides the posted tkk_id with -1 before
                            // the call. For example, tkk_id=15 with seri_no="A1" passes tkk_id -1
                            // together with "A1".
                            tkk_id = -1;
                        }
                    }
                    sonuc.SonucJSON = new BLL_VIEW_TUP_YASAM_DONGUSU().TydTkkBazli(aranan, tkk_id, hareket_tipi_listesi, tarih1, tarih2, musteri_id, dolum_parti_no, dolum_seri_no, tup_stok_id, tup_sahip_id, kaynak_depo_nr, hedef_depo_nr,seri_no);
                }
                else if (rapor_tur_id == 3)
                {
                    sonuc.SonucJSON = new BLL_VIEW_TUP_YASAM_DONGUSU().TydMusteriBazli(aranan, tkk_id, hareket_tipi_listesi, tarih1, tarih2, musteri_id, dolum_parti_no, dolum_seri_no, tup_stok_id, tup_sahip_id, kaynak_depo_nr, hedef_depo_nr);
                }
                else if (rapor_tur_id == 4)
                {
                    sonuc.SonucJSON = new BLL_VIEW_TUP_YASAM_DONGUSU().TydHareketDurumBazli(aranan, tkk_id, hareket_tipi_listesi, tarih1, tarih2, musteri_id, dolum_parti_no, dolum_seri_no, tup_stok_id, tup_sahip_id, kaynak_depo_nr, hedef_depo_nr);
                }
                else if (rapor_tur_id == 99)
                {
                    // The full listing gets an empty string as its final argument, whereas report
                    // 2 passes seri_no in the same position.
                    sonuc.SonucJSON = new BLL_VIEW_TUP_YASAM_DONGUSU().Listele(aranan, tkk_id, hareket_tipi_listesi, tarih1, tarih2, musteri_id, dolum_parti_no, dolum_seri_no, tup_stok_id, tup_sahip_id, kaynak_depo_nr, hedef_depo_nr,"");
                }

                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc1 = new IslemSonucu();
                sonuc1.Sonuc = 99;
                sonuc1.SonucEx = ex;
                return Ok(sonuc1);
            }
        }

        /// <summary>
        /// Tüp muayene listesi TYD id ye göre
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult TupMuayeneTYDBazli()
        {
            try
            {
                int tydId = int.Parse(HttpContext.Current.Request.Form.Get("tydId"));
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;
                // ToList runs the filtered query here, so all inspection rows for the given
                // lifecycle ID are loaded before the response is serialized.
                sonuc.SonucJSON = new BLL_VIEW_TUP_MUAYENE().GetAll(p => p.TUP_YASAM_DONGUSU_ID == tydId).ToList();

                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }

        /// <summary>
        /// Tüp muayene raporları
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult TupMuayeneRaporlar()
        {
            try
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;
                int rapor_tur_id = int.Parse(HttpContext.Current.Request.Form.Get("rapor_tur_id"));
                var aranan = HttpContext.Current.Request.Form.Get("aranan");
                int tkk_id = int.Parse(HttpContext.Current.Request.Form.Get("tkk_id"));
                DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                int tup_stok_id = int.Parse(HttpContext.Current.Request.Form.Get("tup_stok_id"));
                int tup_sahip_id = int.Parse(HttpContext.Current.Request.Form.Get("tup_sahip_id"));
                short kaynak_depo_nr = short.Parse(HttpContext.Current.Request.Form.Get("kaynak_depo_nr"));
                short hedef_depo_nr = short.Parse(HttpContext.Current.Request.Form.Get("hedef_depo_nr"));

                // The selector here differs from the lifecycle report: 1 calls TmMusteriBazli, 2
                // calls TmStokBazli and 99 calls Listele. Other values return Sonuc 1 with no
                // data.
                if (rapor_tur_id == 1)
                {
                    sonuc.SonucJSON = new BLL_VIEW_TUP_MUAYENE().TmMusteriBazli(aranan, tkk_id, tarih1, tarih2, tup_stok_id, tup_sahip_id, kaynak_depo_nr, hedef_depo_nr);
                }
                else if (rapor_tur_id == 2)
                {
                    sonuc.SonucJSON = new BLL_VIEW_TUP_MUAYENE().TmStokBazli(aranan, tkk_id, tarih1, tarih2, tup_stok_id, tup_sahip_id, kaynak_depo_nr, hedef_depo_nr);
                }
                else if (rapor_tur_id == 99)
                {
                    sonuc.SonucJSON = new BLL_VIEW_TUP_MUAYENE().Listele(aranan, tkk_id, tarih1, tarih2, tup_stok_id, tup_sahip_id, kaynak_depo_nr, hedef_depo_nr);
                }

                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }

        /// <summary>
        /// Tyd özet rapor
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult TydOzetRapor()
        {
            try
            {
                int listeleme_turu = int.Parse(HttpContext.Current.Request.Form.Get("listeleme_turu"));
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;
                sonuc.SonucJSON = new BLL_VIEW_TYD_OZET().TydOzetRapor(listeleme_turu);

                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }

        /// <summary>
        /// Dolumu gerçekleşmiş tüpün izlenebilirliğini sağlar
        /// </summary>
        /// <returns></returns>
        [HttpPost]

        public IHttpActionResult DolumIzlenebilirlik()
        {
            try
            {
                // dolumIslemIdArray defaults to an empty list and dolumNumarasi to -1. These
                // defaults are what the business call receives when the optional fields are not
                // posted.
                List<int> dolumIslemIdArray = new List<int>();
                int dolumNumarasi = -1;
                var aranan = HttpContext.Current.Request.Form.Get("aranan");
                DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));

                // Only the two optional fields are checked with IsNullOrEmpty before parsing. The
                // dates are required and throw if absent.
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("dolumNumarasi")))
                {
                    dolumNumarasi = int.Parse(HttpContext.Current.Request.Form.Get("dolumNumarasi"));
                }
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("dolumIslemIdArray")))
                {
                    // When present, "dolumIslemIdArray" must be a JSON integer array such as
                    // [12,15].
                    dolumIslemIdArray = JsonConvert.DeserializeObject<List<int>>(HttpContext.Current.Request.Form.Get("dolumIslemIdArray"));
                }

                var sonuc = new IslemSonucu();
                sonuc.Sonuc = 1;
                sonuc.SonucJSON = new BLL_TUP_DOLUM_ISLEM().DolumIzlenebilirlik(aranan, tarih1, tarih2, dolumNumarasi, dolumIslemIdArray);

                return Ok(sonuc);
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }


        /// <summary>
        /// Tüp Kimlik Kartı Durum Raporlari
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult TupKimlikKartiDurumRaporlari()
        {
            try
            {
                int durum_id = int.Parse(HttpContext.Current.Request.Form.Get("durum_id"));
                var aranan = HttpContext.Current.Request.Form.Get("aranan");

                var islemSonucu = new IslemSonucu();
                // Only durum_id 1 and 3 produce data. Any other value still returns Sonuc 1 with
                // SonucJSON unset.
                if (durum_id == 1)
                {
                    islemSonucu.SonucJSON = new BLL_VIEW_TUP_KIMLIK_KARTI().MusteridekiTupler(aranan);
                }
                else if (durum_id == 3)
                {
                    // These four fields are read only for durum_id 3, so they are required only
                    // for that report.
                    int tup_sahibi_id = int.Parse(HttpContext.Current.Request.Form.Get("tup_sahibi_id"));
                    int son_durum_musteri_id = int.Parse(HttpContext.Current.Request.Form.Get("son_durum_musteri_id"));
                    int son_durum_depo_id = int.Parse(HttpContext.Current.Request.Form.Get("son_durum_depo_id"));
                    int tup_stok_id = int.Parse(HttpContext.Current.Request.Form.Get("tup_stok_id"));
                    islemSonucu.SonucJSON = new BLL_VIEW_TUP_KIMLIK_KARTI().OzelRapor(aranan, tup_sahibi_id, son_durum_musteri_id, son_durum_depo_id, tup_stok_id);
                }

                // Sonuc is set to 1 after the branch, whichever branch ran or if none did.
                islemSonucu.Sonuc = 1;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }

        /// <summary>
        /// Müşteri bazlı detaylı Tüp raporları
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult MusteridekiDetayliTupler()
        {
            try
            {
                // cari_id is required; a missing or non-numeric value yields Sonuc 99.
                int cari_id = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));
                var sonuc = new IslemSonucu();
                sonuc.SonucJSON = new BLL_VIEW_TUP_KIMLIK_KARTI().MusteridekiTupDetaylari(cari_id);
                sonuc.Sonuc = 1;
                return Ok(sonuc);
            }
            catch (Exception ex)
            {

                IslemSonucu sonuc = new IslemSonucu();
                sonuc.Sonuc = 99;
                sonuc.SonucEx = ex;
                return Ok(sonuc);
            }
        }
    }
}
