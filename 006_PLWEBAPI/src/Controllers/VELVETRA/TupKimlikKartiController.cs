/*
 * Exposes a Web API controller whose actions serve tube identity cards, gas-usage records, rental
 * lists, customer movement lists, ADR data and client sync flags. Most actions read a few fields
 * from HttpContext.Current, parse them, call one BLL or SP wrapper, and wrap the outcome in an
 * IslemSonucu returned through Ok. The HTTP status is therefore 200 even on failure, and callers
 * must check Sonuc. Exceptions are caught per action and reported as Hata, except in
 * TupGazKullanimGetirTupStokID, which has no catch. The mobile-sync actions and the manifold
 * update funnel into two helpers that bulk-edit MMX_CLIENT_SYNC rows through EFBatchOperation.
 */
using OBREVIK;
using OBREVIK.Base;
using OBREVIK.View.VELVETRA;
using OBREVIK.VELVETRA;
using MELVEREX;
using MELVEREX.Entities;
using MELVEREX.Entities.Objects;
using MELVEREX.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using PL_WEB_API.Araclar;
using PL_WEB_API.Enums;
using PL_WEB_API.Models;
using OBREVIK.SP;
using static OBREVIK.SP.Parametre.TKK;
using static OBREVIK.SP.Parametre.TUP_GAZ_KULLANIM;
using static OBREVIK.SP.Parametre.SERI_BAZLI_KIRA;
using OBREVIK.View;
using EntityFramework.Utilities;

namespace PL_WEB_API.Controllers.VELVETRA
{
    /// <summary>
    /// Actions take no method parameters and read their inputs from HttpContext.Current.Request
    /// instead. The posted field names, such as tkkID, aranan or tkk_listesi, are therefore the
    /// contract with callers, and a renamed field reaches the code as null.
    /// </summary>
    public class TupKimlikKartiController : ApiController
    {
        // 2-) Tüp Kimlik Kartı arama
        [HttpPost]
        public IHttpActionResult TupKimlikKartiAra()
        {
            // Optional cariID and depoNR fall back to -1 when the form omits them, while aranan is
            // passed as received, possibly null. A missing aktif makes short.Parse throw and the
            // catch reports Hata. A field that is present but empty, such as cariID="", still
            // reaches int.Parse and fails the same way, because only null selects the default.
            try
            {


                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                short aktif = short.Parse(HttpContext.Current.Request.Form.Get("aktif"));
                int cariID = -1;
                short depoNR = -1;




                if (HttpContext.Current.Request.Form.Get("cariID") != null)
                {
                    cariID = int.Parse(HttpContext.Current.Request.Form.Get("cariID"));
                }
                if (HttpContext.Current.Request.Form.Get("depoNR") != null)
                {
                    depoNR = short.Parse(HttpContext.Current.Request.Form.Get("depoNR"));
                }


                // Sonuc is set to Tamam before the search runs. If the BLL call throws, this
                // object is discarded and the catch builds a fresh one carrying Hata and the
                // exception.
                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Tamam;
                islemSonucu.SonucJSON = new BLL_VIEW_TUP_KIMLIK_KARTI().TupKimlikKartiAra(aranan, aktif, cariID, depoNR);

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Hata;
                islemSonucu.SonucEx = ex;

                return Ok(islemSonucu);
            }

        }




        // seri no listesine göre tkk listesi çekilen method
        [HttpPost]

        public IHttpActionResult TupKimlikKartiListesiSeriNoBazli()
        {
            // seriNoListesi must be a JSON array of strings, for example ["A1","B2"]. A missing
            // field or malformed JSON makes deserialization throw and the catch returns Hata. The
            // whole list and the parsed aktif flag go to the view BLL in one call.
            try
            {


                List<string> seriNoListesi = JsonConvert.DeserializeObject<List<string>>(HttpContext.Current.Request.Form.Get("seriNoListesi"));
                short aktif = short.Parse(HttpContext.Current.Request.Form.Get("aktif"));

                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Tamam;
                islemSonucu.SonucJSON = new BLL_VIEW_TUP_KIMLIK_KARTI().TupKimlikKartiListesiSeriNoBazli(seriNoListesi, aktif);

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Hata;
                islemSonucu.SonucEx = ex;

                return Ok(islemSonucu);
            }

        }




        // 12-) Mtp ekleme listesi için 
        [HttpPost]
        public IHttpActionResult MtpListesi()
        {
            // All three fields are required: a missing aktif or bagliManifoldID fails short.Parse
            // or int.Parse and lands in the catch. bagliManifoldID is passed on unchanged to the
            // MTP view BLL together with the search text.
            try
            {


                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                short aktif = short.Parse(HttpContext.Current.Request.Form.Get("aktif"));
                int bagliManifoldID = int.Parse(HttpContext.Current.Request.Form.Get("bagliManifoldID"));

                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Tamam;
                islemSonucu.SonucJSON = new BLL_VIEW_MTP_LISTE().MtpListesi(aranan, aktif, bagliManifoldID);

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Hata;
                islemSonucu.SonucEx = ex;

                return Ok(islemSonucu);
            }

        }





        // Gaz Tanımı olmayan Tüp cinslerini getir [DbTablo :  ZEN_VW_001_33_STOK]
        [HttpPost]
        public IHttpActionResult GazTanimiOlmayanTupCinsleri()
        {
            // Only the search text is read, and it may be null when the form omits it; the view
            // BLL receives that value unchanged and its Listele result goes into SonucJSON as is.
            try
            {


                string aranan = HttpContext.Current.Request.Form.Get("aranan");

                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Tamam;
                islemSonucu.SonucJSON = new BLL_VIEW_GAZ_TANIMI_OLMAYAN_TUP_CINSLERI().Listele(aranan);

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Hata;
                islemSonucu.SonucEx = ex;

                return Ok(islemSonucu);
            }

        }




        // 7-) Tup Aktif yapma
        [HttpPost]
        public IHttpActionResult TupAktifYap()
        {
            // Sonuc here is not fixed to Tamam. It is whatever integer TupAktifYap returns, so the
            // BLL decides the status code sent back, and SonucJSON is left unset.
            try
            {

                int tkkID = int.Parse(HttpContext.Current.Request.Form.Get("tkkID"));
                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = new BLL_TUP_KIMLIK_KARTI().TupAktifYap(tkkID);

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Hata;
                islemSonucu.SonucEx = ex;

                return Ok(islemSonucu);
            }

        }

        // 49-) Fiyatı Olmayan Gaz Cinsleri olmayan Cinsleri Getir [DbTablo :  ZEN_VW_001_08_STOK_FIYAT]
        [HttpPost]
        public IHttpActionResult FiyatiOlmayanGazCinsleri()
        {
            // Follows the same single-field pattern as the tube-type list above, against the gas
            // types without a price. aranan is forwarded without trimming or a null check.
            try
            {


                string aranan = HttpContext.Current.Request.Form.Get("aranan");

                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Tamam;
                islemSonucu.SonucJSON = new BLL_VIEW_FIYATI_OLMAYAN_GAZ_CINSLERI().Listele(aranan);

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Hata;
                islemSonucu.SonucEx = ex;

                return Ok(islemSonucu);
            }

        }

        // 50-) Tüp Kira Fiyatı olmayan Carilerin FRM40 - FRM36- Gönderme-Alma-Satma İrsalivelerindeki Taşıyan
        // cari listesi olmalı  [DbTablo :  ZEN_TUP_MUSTERI_DETAY]
        [HttpPost]
        public IHttpActionResult KiraFiyatiOlmayanCariListesi()
        {
            // Forwards aranan to the BLL for customers without a rental price. No paging or limit
            // is applied here, so the size of SonucJSON depends only on what Listele returns.
            try
            {


                string aranan = HttpContext.Current.Request.Form.Get("aranan");

                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Tamam;
                islemSonucu.SonucJSON = new BLL_VIEW_KIRA_FIYATI_OLMAYAN_CARI_LISTESI().Listele(aranan);

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Hata;
                islemSonucu.SonucEx = ex;

                return Ok(islemSonucu);
            }

        }

        // 61-) Son hareketler
        [HttpPost]
        public IHttpActionResult SonHareketleriIleTupKimlikKarti()
        {
            // Lists tube cards together with their latest movements for the given search text. As
            // with the other list actions, success reports Tamam with the BLL result as SonucJSON.
            try
            {

                string aranan = HttpContext.Current.Request.Form.Get("aranan");

                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Tamam;
                islemSonucu.SonucJSON = new BLL_VIEW_TUP_KIMLIK_KARTI_SON_HAREKETLERI_ILE().Listele(aranan);

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Hata;
                islemSonucu.SonucEx = ex;

                return Ok(islemSonucu);
            }

        }


        //Tüm Tüp Kimlik Kartı SP_ALL_TKK_LIST_FOR_INTEGRATION SP TKK LIST - GAZ KULLANIM LIST GÖNDEREN.
        [GzipCompression]
        [HttpGet]
        public IHttpActionResult TupKimlikKartlari()
        {

            // The IslemSonucu is created outside the try so the catch can reuse it. The client ID
            // comes from the current user returned by KullaniciVeDepoGetir, not from the request.
            // Both stored-procedure calls share that ID and differ only in PRM_LIST_TYPE: 1 fills
            // SP_TKK_LIST_NON_INTEGRATION and 4 fills SP_TKK_LIST_UPDATED.
            var islemSonucu = new IslemSonucu();
            try
            {
                var kullanici = new BLL_SABIT().KullaniciVeDepoGetir();
                var CLIENT_ID = kullanici.Kullanici.ID;

                var tkkList = new SP_ALL_TKK_LIST_FOR_INTEGRATION();

                var parametreNonIntegration = new OBREVIK.SP.Parametre.TKK.Parametre() { PRM_CLIENT_ID = CLIENT_ID, PRM_LIST_TYPE = 1 };

                var parametreUpdated = new OBREVIK.SP.Parametre.TKK.Parametre() { PRM_CLIENT_ID = CLIENT_ID, PRM_LIST_TYPE = 4 };

                // The two lists are fetched one after the other with separate BLL instances. If
                // the second call throws, the first result is dropped and only the error is
                // returned.
                tkkList.SP_TKK_LIST_NON_INTEGRATION = new BLL_SP_TKK().TupKimlikKartiListesi(parametreNonIntegration);

                tkkList.SP_TKK_LIST_UPDATED = new BLL_SP_TKK().TupKimlikKartiListesi(parametreUpdated);


                islemSonucu.Sonuc = (int)IslemSonucuTipi.Tamam;
                islemSonucu.SonucJSON = tkkList;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                // On failure the exception is stored in SonucJSON rather than SonucEx, so callers
                // of this endpoint and of TupGazKullanim find it there.
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Hata;
                islemSonucu.SonucJSON = ex;
                return Ok(islemSonucu);
            }

        }


        //Tup gaz kullanım! SP_ALL_TUP_GAZ_KULLANIM_LIST_FOR_INTEGRATION SP TGK LIST - GAZ KULLANIM LIST GÖNDEREN.
        [HttpGet]
        public IHttpActionResult TupGazKullanim()
        {
            // Mirrors TupKimlikKartlari for gas-usage rows, feeding the user's client ID into two
            // parameter sets. List type 1 sets PRM_TUP_STOK_ID to -1, and list type 4 leaves
            // PRM_TUP_STOK_ID at its default. The two results fill the NON_INTEGRATION and UPDATED
            // properties of one wrapper object.
            var islemSonucu = new IslemSonucu();

            try
            {
                var kullanici = new BLL_SABIT().KullaniciVeDepoGetir();
                var CLIENT_ID = kullanici.Kullanici.ID;

                var spTgk = new SP_ALL_TUP_GAZ_KULLANIM_LIST_FOR_INTEGRATION();

                var parametreNonIntegration = new OBREVIK.SP.Parametre.TUP_GAZ_KULLANIM.Parametre()
                {
                    PRM_CLIENT_ID = CLIENT_ID,
                    PRM_LIST_TYPE = 1,
                    PRM_TUP_STOK_ID = -1
                };

                var parametreUpdated = new OBREVIK.SP.Parametre.TUP_GAZ_KULLANIM.Parametre()
                {
                    PRM_CLIENT_ID = CLIENT_ID,
                    PRM_LIST_TYPE = 4
                };

                spTgk.SP_TGK_LIST_NON_INTEGRATION = new BLL_SP_TUP_GAZ_KULLANIM().TgkListesi(parametreNonIntegration);

                spTgk.SP_TGK_LIST_UPDATED = new BLL_SP_TUP_GAZ_KULLANIM().TgkListesi(parametreUpdated);


                islemSonucu.Sonuc = (int)IslemSonucuTipi.Tamam;
                islemSonucu.SonucJSON = spTgk;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                // As in TupKimlikKartlari, the exception goes into SonucJSON, not SonucEx.
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Hata;
                islemSonucu.SonucJSON = ex;
                return Ok(islemSonucu);
            }

        }

        /// <summary>
        /// Returns gas-usage rows for one tube stock ID using list type 3, for the current user's
        /// client ID. No try/catch wraps the body. A missing or non-numeric tup_stok_id, or a
        /// failure in the user lookup or SP call, therefore escapes the action instead of returning
        /// an IslemSonucu with Hata. The result is a bare list, not the two-part wrapper used by
        /// TupGazKullanim.
        /// </summary>
        [HttpPost]
        public IHttpActionResult TupGazKullanimGetirTupStokID()
        {


            var kullanici = new BLL_SABIT().KullaniciVeDepoGetir();
            var CLIENT_ID = kullanici.Kullanici.ID;

            int tupStokID = int.Parse(HttpContext.Current.Request.Form.Get("tup_stok_id"));


            var spTgk = new SP_ALL_TUP_GAZ_KULLANIM_LIST_FOR_INTEGRATION();

            var parametreNonIntegration = new OBREVIK.SP.Parametre.TUP_GAZ_KULLANIM.Parametre()
            {
                PRM_CLIENT_ID = CLIENT_ID,
                PRM_LIST_TYPE = 3,
                PRM_TUP_STOK_ID = tupStokID
            };

            IslemSonucu islemSonucu = new IslemSonucu();
            islemSonucu.Sonuc = (int)IslemSonucuTipi.Tamam;
            islemSonucu.SonucJSON = new BLL_SP_TUP_GAZ_KULLANIM().TgkListesi(parametreNonIntegration);

            return Ok(islemSonucu);
        }



        // 15-) Tup kimlik kartı [zen_tup_kimlik_kartı] tablosuna ekleme yapan ya da günceleyen servis.
        [HttpPost]
        public IHttpActionResult TupKimlikKartiEkleGuncelle()
        {
            // tkk is a JSON object matching ZEN_TUP_KIMLIK_KARTI. The BLL's EkleGuncelle builds
            // the whole IslemSonucu, including Sonuc, and the action returns it unchanged. The two
            // boolean arguments, true and false, are the same for every request.
            try
            {



                ZEN_TUP_KIMLIK_KARTI tkk = JsonConvert.DeserializeObject<ZEN_TUP_KIMLIK_KARTI>(HttpContext.Current.Request.Form.Get("tkk"));


                IslemSonucu islemSonucu = new BLL_TUP_KIMLIK_KARTI().EkleGuncelle(tkk, true, false);

                //Serviceden Dönen JSON = IslemSonucu nesnesi. IslemSonucu sınıfını "MELVEREX.Entities.IslemSonucu" Bu sınıftan 
                //önyüzde kullanıoruz. var olarak oluşturduk. 
                /*
                 * IslemSonucu:
                 *  SonucJSON = object olarak set ediliyor. 
                 *      [Values]
                 *          SonucJSON : Null veya "" olabilir.
                 *          SonucEx: Exception e = new Exception(); gibi 
                 *          Sonuc: IslemSonucuTipi.Tamam] Degeri.
                 *          */
                return Ok(islemSonucu);

            }
            catch (Exception ex)
            {
                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Hata;
                islemSonucu.SonucEx = ex;
                return Ok(islemSonucu);
            }
        }


        // 17-) Tup gaz Kullanım tablosuna ekleme ya da güncelleme servisi.[zen_tup_gaz_kullanim]
        [HttpPost]
        public IHttpActionResult TupGazKullanimEkleGuncelle()
        {
            try
            {

                // tgk_list carries a JSON array of ZEN_SP_TUP_GAZ_KULLANIM_Result rows, and the
                // whole batch goes to one EkleGuncelle call. Its IslemSonucu is returned as is, so
                // the per-row handling and the status both come from the BLL.
                List<ZEN_SP_TUP_GAZ_KULLANIM_Result> tgkList = JsonConvert.DeserializeObject<List<ZEN_SP_TUP_GAZ_KULLANIM_Result>>(HttpContext.Current.Request.Form.Get("tgk_list"));


                //Tup Gaz Kullanım 
                IslemSonucu islemSonucu = new BLL_TUP_GAZ_KULLANIM().EkleGuncelle(tgkList);


                return Ok(islemSonucu);

            }
            catch (Exception ex)
            {
                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Hata;
                islemSonucu.SonucEx = ex;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult TupGazKullanimSil()
        {
            // Only the ID of the posted tgk object is used: a new ZEN_TUP_GAZ_KULLANIM carrying
            // just that ID is handed to Delete. Tamam is returned whenever Delete does not throw,
            // and a missing tgk field ends in the catch.
            try
            {
                ZEN_SP_TUP_GAZ_KULLANIM_Result tgk = JsonConvert.DeserializeObject<ZEN_SP_TUP_GAZ_KULLANIM_Result>(HttpContext.Current.Request.Form.Get("tgk"));
                new BLL_TUP_GAZ_KULLANIM().Delete(new ZEN_TUP_GAZ_KULLANIM() { ID = tgk.ID });

                var kayitSonuc = new IslemSonucu();
                kayitSonuc.Sonuc = (int)IslemSonucuTipi.Tamam;
                return Ok(kayitSonuc);
            }
            catch (Exception ex)
            {
                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Hata;
                islemSonucu.SonucEx = ex;
                return Ok(islemSonucu);
            }
        }
        // 31-) Tüp Kimlik Kartı Sbt Hareketleri
        [HttpGet]
        public IHttpActionResult SbtTupHareketleri()
        {
            // Returns every row of the fixed tube movement table with no filter. ToList runs any
            // deferred query here, inside the try, so a database error is reported as Hata.
            try
            {

                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Tamam;
                islemSonucu.SonucJSON = new BLL_SBT_TUP_HAREKET().GetAll().ToList();


                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Hata;
                islemSonucu.SonucEx = ex;
                return Ok(islemSonucu);
            }
        }


        /// <summary>
        /// Lists active cards (AKTIF == 1) whose last depot is depo_nr and whose HAREKET_DURUM_ID
        /// is neither 8 nor 9. TupMusteriDurumlari requires one of those two values instead, so the
        /// two endpoints split cards on them. Example: a card at depot 3 with status 8 is absent
        /// here for depo_nr=3 but appears in the customer list for its SON_DURUM_MUSTERI_ID.
        /// </summary>
        [HttpPost]
        public IHttpActionResult TupDepoDurumlari()
        {
            try
            {
                // depo_nr must fit in a short. A value such as 40000 overflows short.Parse, and
                // the catch returns Hata.
                short depoNr = short.Parse(HttpContext.Current.Request.Form.Get("depo_nr"));

                var islemSonucu = new IslemSonucu();

                islemSonucu.Sonuc = (int)IslemSonucuTipi.Tamam;
                islemSonucu.SonucJSON = (new BLL_TUP_KIMLIK_KARTI()).GetAll(a => a.SON_DURUM_DEPO_ID == depoNr && a.HAREKET_DURUM_ID != 8
                                                                                                               && a.HAREKET_DURUM_ID != 9 &&
                                                                                                               a.AKTIF == 1).ToList();
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Hata;
                islemSonucu.SonucEx = ex;
                return Ok(islemSonucu);
            }
        }


        // 33-) Tüp Müşteri Durumlarını getirir servisi
        [HttpPost]
        public IHttpActionResult TupMusteriDurumlari()
        {
            // Selects cards whose last customer is cari_ID and whose HAREKET_DURUM_ID is 8 or 9.
            // Unlike the depot query there is no AKTIF filter, so inactive cards meeting both
            // conditions are included.
            try
            {
                int sonDurumCariID = int.Parse(HttpContext.Current.Request.Form.Get("cari_ID"));

                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Tamam;
                islemSonucu.SonucJSON = (new BLL_TUP_KIMLIK_KARTI()).GetAll(a => a.SON_DURUM_MUSTERI_ID == sonDurumCariID &&
                                                                             (a.HAREKET_DURUM_ID == 8 || a.HAREKET_DURUM_ID == 9)
                                                                             ).ToList();

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Hata;
                islemSonucu.SonucEx = ex;
                return Ok(islemSonucu);
            }
        }


        // 28-) Tüp kimlik kartı getir ID
        [HttpPost]
        public IHttpActionResult TupKimlikKartiGetirID()
        {
            // FirstOrDefault makes SonucJSON null when no card has this tkk_id. The response is
            // still Tamam, so callers must test SonucJSON for null rather than rely on Sonuc.
            try
            {
                int tupKimlikID = int.Parse(HttpContext.Current.Request.Form.Get("tkk_id"));

                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Tamam;
                islemSonucu.SonucJSON = (new BLL_TUP_KIMLIK_KARTI()).GetAll(a => a.ID == tupKimlikID).FirstOrDefault();

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Hata;
                islemSonucu.SonucEx = ex;
                return Ok(islemSonucu);
            }
        }


        // 34 - Tüp Kira Listesi
        [HttpPost]
        public IHttpActionResult TupKiraListesi()
        {
            // gun_farki accepts an empty string and maps it to 0, so "" becomes 0 and "15" becomes
            // 15. A missing gun_farki is still null and makes int.Parse throw. gun_dahil must be
            // true or false for bool.Parse, and cari_id and stok_id are required integers.
            try
            {


                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                bool gunDahil = bool.Parse(HttpContext.Current.Request.Form.Get("gun_dahil"));
                int gunFarki = int.Parse(HttpContext.Current.Request.Form.Get("gun_farki") == "" ? "0" : HttpContext.Current.Request.Form.Get("gun_farki"));
                int cariId = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));
                int stokId = int.Parse(HttpContext.Current.Request.Form.Get("stok_id"));

                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Tamam;
                islemSonucu.SonucJSON = new BLL_VIEW_TUP_KIRA().KiraListesi(gunFarki, cariId, stokId, gunDahil, aranan);

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Hata;
                islemSonucu.SonucEx = ex;
                return Ok(islemSonucu);
            }
        }
        /// <summary>
        /// Reads the same five fields with the same rules as TupKiraListesi. It differs only in
        /// sending them, in the same order, to the all-records rental BLL instead of the default
        /// one.
        /// </summary>
        [HttpPost]
        public IHttpActionResult TupKiraListesiHepsi()
        {
            try
            {


                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                bool gunDahil = bool.Parse(HttpContext.Current.Request.Form.Get("gun_dahil"));
                int gunFarki = int.Parse(HttpContext.Current.Request.Form.Get("gun_farki") == "" ? "0" : HttpContext.Current.Request.Form.Get("gun_farki"));
                int cariId = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));
                int stokId = int.Parse(HttpContext.Current.Request.Form.Get("stok_id"));

                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Tamam;
                islemSonucu.SonucJSON = new BLL_VIEW_TUP_KIRA_HEPSI().KiraListesi(gunFarki, cariId, stokId, gunDahil, aranan);

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Hata;
                islemSonucu.SonucEx = ex;
                return Ok(islemSonucu);
            }
        }
        [HttpPost]
        public IHttpActionResult TupKiraListesiSeriBazli()
        {
            try
            {
                // Every filter except aranan and tum_liste has a default that stays in force when
                // its field is absent. The defaults are dates from twenty years ago up to now,
                // detayli 0, odenenDahil 1, cariID -1, an empty cariKod and listelemeTuru 1. Only
                // a null field keeps its default. For the numeric and date fields, an empty string
                // reaches the parser and throws.
                int listelemeTuru = 1;//varsayilan detayli liste ref degerine gore
                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                int tumListe = int.Parse(HttpContext.Current.Request.Form.Get("tum_liste"));
                // Example: with no dates posted, a call made now covers the span from the same
                // moment twenty years earlier up to the current time.
                DateTime tarih1 = DateTime.Now.AddYears(-20);
                DateTime tarih2 = DateTime.Now;
                short detayli = (short)(0);//0 grupsuz liste seri no numarasina gore, 1 gruplenmis
                short odenenDahil = (short)(1);//0 haric odenenler 1 odenenler dahil
                int cariID = (int)(-1);//cari bazli listeleme için gönderilen cari id değeri
                string cariKod = "";

                if (HttpContext.Current.Request.Form.Get("tarih1") != null)
                {
                    // DateTime.Parse uses the server's current culture, so the accepted date
                    // format depends on the host settings; an unparsable value goes to the catch.
                    tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                }
                if (HttpContext.Current.Request.Form.Get("tarih2") != null)
                {
                    tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                }
                if (HttpContext.Current.Request.Form.Get("detayli") != null)
                {
                    detayli = short.Parse(HttpContext.Current.Request.Form.Get("detayli"));
                }
                if (HttpContext.Current.Request.Form.Get("odenenDahil") != null)
                {
                    odenenDahil = short.Parse(HttpContext.Current.Request.Form.Get("odenenDahil"));
                }
                if (HttpContext.Current.Request.Form.Get("cariID") != null)
                {
                    cariID = int.Parse(HttpContext.Current.Request.Form.Get("cariID"));
                }
                if (HttpContext.Current.Request.Form.Get("listelemeTuru") != null)
                {
                    listelemeTuru = int.Parse(HttpContext.Current.Request.Form.Get("listelemeTuru"));
                }
                if (HttpContext.Current.Request.Form.Get("cariKod") != null)
                {
                    cariKod = HttpContext.Current.Request.Form.Get("cariKod");
                }




                //Parametreler Burada Set Edildi
                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Tamam;
                // All collected values are copied onto one SERI_BAZLI_KIRA parameter object.
                // tum_liste is not part of it and travels as a separate argument to whichever list
                // method is chosen.
                OBREVIK.SP.Parametre.SERI_BAZLI_KIRA.Parametre param = new OBREVIK.SP.Parametre.SERI_BAZLI_KIRA.Parametre();//Bll_sp_seri_bazli_kira
                param.TARIH1 = tarih1;
                param.TARIH2 = tarih2;
                param.ARANAN = aranan;
                param.DETAYLI = detayli;
                param.ODENEN_DAHIL = odenenDahil;
                param.CARI_ID = cariID;
                param.CARI_KOD = cariKod;

                //Parametreler Doldurulduktan sonra SP Adı Parametrelerle Aktarılması
                if (listelemeTuru == 1)
                {
                    // listelemeTuru 1, the default, selects kiraListesi. Any other value, for
                    // example 0 or 2, selects kiraListesiGrupsuz with the same parameter object
                    // and tum_liste.
                    islemSonucu.SonucJSON = new BLL_SP_SERI_BAZLI_KIRA().kiraListesi(param, tumListe);
                }
                else
                {
                    islemSonucu.SonucJSON = new BLL_SP_SERI_BAZLI_KIRA().kiraListesiGrupsuz(param, tumListe);
                }
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Hata;
                islemSonucu.SonucEx = ex;
                return Ok(islemSonucu);
            }
        }







        // 37-) Müşteri Tüp giriş çıkış listesi
        [HttpPost]
        public IHttpActionResult MusteriGirisCikisListesi()
        {
            try
            {
                // All three fields are required: cari_id as an integer, and tarih1 and tarih2 as
                // dates parsed with the server culture. A missing or malformed value throws and is
                // reported as Hata. The dates go to the BLL as given, with no check of their
                // order.
                int cariId = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));
                DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));

                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Tamam;
                islemSonucu.SonucJSON = new BLL_VIEW_MUSTERI_GIRIS_CIKIS().MusteriGirisCikislar(cariId, tarih1, tarih2);

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Hata;
                islemSonucu.SonucEx = ex;
                return Ok(islemSonucu);
            }
        }


        // 38-) Müşteri Tüp giriş çıkış detayı
        [HttpPost]
        public IHttpActionResult MusteriGirisCikisDetaylari()
        {
            try
            {
                // fis_log_ref_list is passed on as one raw string, not split or validated here.
                // Its format is whatever MusteriGirisCikisDetaylar expects, and a missing field
                // passes null.
                string fisLogRefList = HttpContext.Current.Request.Form.Get("fis_log_ref_list");

                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Tamam;
                islemSonucu.SonucJSON = new BLL_VIEW_MUSTERI_GIRIS_CIKIS().MusteriGirisCikisDetaylar(fisLogRefList);

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Hata;
                islemSonucu.SonucEx = ex;
                return Ok(islemSonucu);
            }
        }


        // mobilden atılan eklenen ve güncellenen tkk kayıtlarını mmx client sync tablosunda işlemek için
        [HttpPost]
        public IHttpActionResult TkkMmxOperations()
        {
            // The result object lives outside the try so the catch can set Hata on it. client_id
            // comes from the query string while the ID lists come from the form, so a request
            // needs both. A missing client_id makes int.Parse throw before anything is written.
            IslemSonucu islemSonucu = new IslemSonucu();

            try
            {
                int clientID = int.Parse(HttpContext.Current.Request.QueryString.Get("client_id"));

                // The presence of mmx_add_tkk decides the path: without it nothing is written and
                // Sonuc is VeriAlinamadi. With it, mmx_update_tkk is also split, so if that field
                // is absent the Split call throws and the catch returns Hata.
                if (HttpContext.Current.Request.Form.Get("mmx_add_tkk") != null)
                {
                    string[] addedList = HttpContext.Current.Request.Form.Get("mmx_add_tkk").Split(',');
                    string[] updatedList = HttpContext.Current.Request.Form.Get("mmx_update_tkk").Split(',');

                    List<int> addList = new List<int>();
                    List<int> updateList = new List<int>();


                    // Empty entries from Split are skipped, so a doubled or trailing comma such as
                    // "4,,7," yields 4 and 7. IDs posted in mmx_add_tkk are collected into
                    // updateList, and IDs posted in mmx_update_tkk into addList. A non-numeric
                    // entry throws from int.Parse.
                    foreach (var item in addedList)
                    {
                        if (item != string.Empty)
                        {
                            updateList.Add(int.Parse(item));
                        }
                    }

                    foreach (var item in updatedList)
                    {
                        if (item != string.Empty)
                        {
                            addList.Add(int.Parse(item));
                        }
                    }

                    // addList, holding the mmx_update_tkk IDs, goes through GUNCELLE, which flips
                    // matching unsynced rows to synced. updateList, holding the mmx_add_tkk IDs,
                    // goes through EKLE, which inserts new rows already marked synced. Both use
                    // sync type 10, the type this controller uses for tube cards. The helper's
                    // boolean result is not checked, so Tamam is reported once the lists parse.
                    if (addList.Count > 0)//eklenec değerler guncelleme statüsüne cekiliyor dogru
                    {
                        MMX_CLIENT_SYNC_OPERATIONS(addList, clientID, 10, OperationType.GUNCELLE);
                    }
                    if (updateList.Count > 0)//güncellenenc  değerler ekleme statüsüne cekiliyor dogru
                    {
                        MMX_CLIENT_SYNC_OPERATIONS(updateList, clientID, 10, OperationType.EKLE);
                    }



                    islemSonucu.Sonuc = (int)IslemSonucuTipi.Tamam;
                }
                else
                {
                    islemSonucu.Sonuc = (int)IslemSonucuTipi.VeriAlinamadi;
                }

                return Ok(islemSonucu);

            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Hata;
                islemSonucu.SonucEx = ex;
                return Ok(islemSonucu);
            }
        }

        [HttpPost]
        public IHttpActionResult TupGazKullanimMmxOperations()
        {
            // Follows the same flow as TkkMmxOperations, reading mmx_add_Tgk and mmx_update_Tgk
            // and writing the rows under sync type 11 instead of 10.
            IslemSonucu islemSonucu = new IslemSonucu();

            try
            {
                int clientID = int.Parse(HttpContext.Current.Request.QueryString.Get("client_id"));

                if (HttpContext.Current.Request.Form.Get("mmx_add_Tgk") != null)
                {
                    string[] addedList = HttpContext.Current.Request.Form.Get("mmx_add_Tgk").Split(',');
                    string[] updatedList = HttpContext.Current.Request.Form.Get("mmx_update_Tgk").Split(',');

                    List<int> addList = new List<int>();
                    List<int> updateList = new List<int>();


                    // As in the tube-card variant, mmx_add_Tgk IDs end up in updateList and are
                    // inserted through EKLE. mmx_update_Tgk IDs end up in addList and are marked
                    // synced through GUNCELLE.
                    foreach (var item in addedList)
                    {
                        if (item != string.Empty)
                        {
                            updateList.Add(int.Parse(item));
                        }
                    }

                    foreach (var item in updatedList)
                    {
                        if (item != string.Empty)
                        {
                            addList.Add(int.Parse(item));
                        }
                    }

                    if (addList.Count > 0)//eklenec değerler guncelleme statüsüne cekiliyor dogru
                    {
                        MMX_CLIENT_SYNC_OPERATIONS(addList, clientID, 11, OperationType.GUNCELLE);
                    }
                    if (updateList.Count > 0)//güncellenenc  değerler ekleme statüsüne cekiliyor dogru
                    {
                        MMX_CLIENT_SYNC_OPERATIONS(updateList, clientID, 11, OperationType.EKLE);
                    }



                    islemSonucu.Sonuc = (int)IslemSonucuTipi.Tamam;
                }
                else
                {
                    islemSonucu.Sonuc = (int)IslemSonucuTipi.VeriAlinamadi;
                }

                return Ok(islemSonucu);

            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Hata;
                islemSonucu.SonucEx = ex;
                return Ok(islemSonucu);
            }
        }

        //Bu Metot Mmx_clientSyncten kayıtları güncelliyor yada ekliryor multi (inner)
        private bool MMX_CLIENT_SYNC_OPERATIONS(List<int> sourceRefList, int clientID, int syncTypeID, OperationType operationType)
        {
            // Bulk-edits MMX_CLIENT_SYNC rows for one client and sync type, using a fresh A_MODEL
            // built from BaseRepository.conStr, with the work chosen by operationType. It returns
            // true after the chosen batch call completes. It returns false for an OperationType
            // not handled below, and false whenever a step throws, because the catch swallows the
            // exception. Callers in this controller pass only EKLE and GUNCELLE.
            try
            {
                bool tamam = false;
                A_MODEL model = new A_MODEL(BaseRepository.conStr);

                if (operationType == OperationType.EKLE)
                {
                    //EDIT: these operations SENDS REFS TO MMX_CLIENT_SYNC TABLE BELOWS
                    List<MMX_CLIENT_SYNC> syncList = new List<MMX_CLIENT_SYNC>();
                    // One new row is built per source ref, with IS_DB_SYNC true and IS_DELETED
                    // false. No lookup of existing rows happens first, so duplicate refs produce
                    // duplicate rows. Example: refs [12, 15] for client 3 and type 10 give two
                    // rows, with SOURCE_REF 12 and 15.
                    foreach (var sourceRef in sourceRefList)
                    {
                        MMX_CLIENT_SYNC data = new MMX_CLIENT_SYNC();
                        data.CLIENT_ID = clientID;
                        data.IS_DB_SYNC = true;//yani masaüstüne eşitlenmis yap
                        data.IS_DELETED = false;//yani masaüstünde silinmemis yap
                        data.SOURCE_REF = sourceRef;//hangisi tabosunun hangi ref'i.
                        data.SYNC_TYPE_ID = syncTypeID;//tkk/orderdetail/warehouse vs.  bak :dbtablo:SYNC_TYPE burada bilgi var
                        syncList.Add(data);
                    }
                    // InsertAll sends the whole list as one batch through EFBatchOperation, rather
                    // than adding entities to the context and calling SaveChanges.
                    EFBatchOperation.For(model, model.MMX_CLIENT_SYNC).InsertAll(syncList);
                    tamam = true;
                }
                else if (operationType == OperationType.GUNCELLE)
                {
                    // Loads only the rows for this client and type whose SOURCE_REF is in the list
                    // and whose IS_DB_SYNC is still false, then sets the flag to true in memory.
                    // Example: refs [5, 7] for client 3 and type 10 change rows 5 and 7 only if
                    // they are unsynced. Rows already true, or belonging to other clients, are
                    // left as they are.
                    List<MMX_CLIENT_SYNC> syncList = model.MMX_CLIENT_SYNC.Where(a => sourceRefList.Contains((int)a.SOURCE_REF) && a.SYNC_TYPE_ID == syncTypeID
                                                                                    && a.CLIENT_ID == clientID
                                                                                    && a.IS_DB_SYNC == false).ToList();
                    for (int i = 0; i < syncList.Count; i++)
                    {
                        syncList[i].IS_DB_SYNC = true;
                    }
                    // UpdateAll writes back only the IS_DB_SYNC column for the loaded rows,
                    // leaving their other columns as stored. When no rows matched, the list is
                    // empty.
                    EFBatchOperation.For(model, model.MMX_CLIENT_SYNC).UpdateAll(syncList, x => x.ColumnsToUpdate(c => c.IS_DB_SYNC));
                    tamam = true;
                }
                else if (operationType == OperationType.SIL)
                {
                    // Deletes, in one batch, the rows for this client and type whose SOURCE_REF is
                    // in the list and that are already flagged IS_DELETED. Rows not flagged as
                    // deleted survive even if their ref is listed.
                    var updateMaxRef = model.MMX_CLIENT_SYNC.Where(a => sourceRefList.Contains((int)a.SOURCE_REF) && a.SYNC_TYPE_ID == syncTypeID
                                                                                    && a.CLIENT_ID == clientID
                                                                                    && a.IS_DELETED == true).ToList();

                    //MMX_CLIENT_SYNCTABLE AND DELETE ROWS WHERE REFLIST IN
                    EFBatchOperation.For(model, model.MMX_CLIENT_SYNC).Where(a => sourceRefList.Contains((int)a.SOURCE_REF) && a.SYNC_TYPE_ID == syncTypeID
                                                                                 && a.CLIENT_ID == clientID
                                                                                 && a.IS_DELETED == true).Delete();
                    tamam = true;
                }
                else if (operationType == OperationType.TUMUNU_SIL_STOK)
                {
                    // Clears this client's deleted-flagged rows across sync types 1, 2 and 4 at
                    // once. This branch ignores sourceRefList entirely and removes only rows with
                    // IS_DELETED true.
                    List<int> typeID = new List<int>();
                    typeID.Add(1);
                    typeID.Add(2);
                    typeID.Add(4);
                    var updateMaxRef = model.MMX_CLIENT_SYNC.Where(a => a.CLIENT_ID == clientID && a.IS_DELETED == true &&
                                                                   typeID.Contains((int)a.SYNC_TYPE_ID)).ToList();

                    //MMX_CLIENTSYNCTABLE AND DELETE ROWS WHERE REFLIST IN
                    EFBatchOperation.For(model, model.MMX_CLIENT_SYNC).Where(a => a.CLIENT_ID == clientID && a.IS_DELETED == true &&
                                                typeID.Contains((int)a.SYNC_TYPE_ID)).Delete();
                    tamam = true;
                }
                else if (operationType == OperationType.TUMUNU_SIL_CARI)
                {
                    // Works like the stock branch but is restricted to sync type 3, again without
                    // using sourceRefList.
                    var updateMaxRef = model.MMX_CLIENT_SYNC.Where(a => a.CLIENT_ID == clientID && a.IS_DELETED == true
                                                                   && a.SYNC_TYPE_ID == 3).ToList();

                    //MMX_CLIENTSYNCTABLE AND DELETE ROWS WHERE REFLIST IN
                    EFBatchOperation.For(model, model.MMX_CLIENT_SYNC).Where(a => a.CLIENT_ID == clientID && a.IS_DELETED == true
                                                                   && a.SYNC_TYPE_ID == 3).Delete();
                    tamam = true;
                }

                return tamam;
            }
            catch (Exception ex)
            {
                return false;
            }
        }



        // Degisimi Yapılan olan Tüpleri Zenralin olan stoğa 031 Tüpü Cinsine Eklemeyi Sağlar
        [HttpPost]
        public IHttpActionResult DegisimTupKimlikKartiEkle()
        {
            try
            {
                // eklenecek_tkk_list is a JSON array of ZEN_SP_TUP_KIMLIK_KARTI_Result rows handed
                // to DegisimTupleriEkle in one call. Its return value becomes SonucJSON, and Sonuc
                // is Tamam unless something throws.
                List<ZEN_SP_TUP_KIMLIK_KARTI_Result> eklenecekTkkList = JsonConvert.DeserializeObject<List<ZEN_SP_TUP_KIMLIK_KARTI_Result>>(HttpContext.Current.Request.Form.Get("eklenecek_tkk_list"));

                var zenralinEklenenTuplerinListesi = new IslemSonucu();
                zenralinEklenenTuplerinListesi.Sonuc = (int)IslemSonucuTipi.Tamam;
                zenralinEklenenTuplerinListesi.SonucJSON = new BLL_TUP_KIMLIK_KARTI().DegisimTupleriEkle(eklenecekTkkList);

                return Ok(zenralinEklenenTuplerinListesi);
            }
            catch (Exception ex)
            {
                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Hata;
                islemSonucu.SonucEx = ex;
                return Ok(islemSonucu);
            }
        }

        #region PRATIK EFATURA

        [HttpPost]
        public IHttpActionResult TupkiraDetaylari()
        {
            try
            {
                // Returns rental detail rows for one customer from the temporary rental view.
                // cari_id is required, and a missing or non-numeric value is reported as Hata.
                int cariId = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));


                var kiraDetaylari = new IslemSonucu();
                kiraDetaylari.Sonuc = (int)IslemSonucuTipi.Tamam;
                kiraDetaylari.SonucJSON = new BLL_VIEW_TUP_KIRA_TEMP().TupKiraDetaylari(cariId);

                return Ok(kiraDetaylari);
            }
            catch (Exception ex)
            {
                var kiraDetaylari = new IslemSonucu();
                kiraDetaylari.Sonuc = (int)IslemSonucuTipi.Hata;
                kiraDetaylari.SonucEx = ex;

                return Ok(kiraDetaylari);
            }
        }

        #endregion


        #region ADR

        [HttpPost]
        public IHttpActionResult AdrBilgileri()
        {
            try
            {
                // Reads ADR data for one stock item. Sonuc is Tamam whatever AdrBilgileri returns
                // for stok_id, and only an exception changes it to Hata.
                int stokId = int.Parse(HttpContext.Current.Request.Form.Get("stok_id"));

                var islemSonucu = new MELVEREX.Entities.IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Tamam;
                islemSonucu.SonucJSON = new BLL_MMX_ITEMS_EXTRA().AdrBilgileri(stokId);

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Hata;
                islemSonucu.SonucEx = ex;

                return Ok(islemSonucu);
            }
        }
        [HttpPost]
        public IHttpActionResult AdrEkleGuncelle()
        {
            try
            {
                // items_content_json is forwarded as an unparsed string, and descr may be null
                // when omitted. EkleGuncelle receives the stock ID, the raw JSON text and the
                // description, and its return value becomes SonucJSON.
                int stokId = int.Parse(HttpContext.Current.Request.Form.Get("stok_id"));
                string itemsContentJson = HttpContext.Current.Request.Form.Get("items_content_json");
                string descr = HttpContext.Current.Request.Form.Get("descr");

                var islemSonucu = new MELVEREX.Entities.IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Tamam;
                islemSonucu.SonucJSON = new BLL_MMX_ITEMS_EXTRA().EkleGuncelle(stokId, itemsContentJson, descr);

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Hata;
                islemSonucu.SonucEx = ex;

                return Ok(islemSonucu);
            }
        }

        #endregion

        // Tup sahibini değiştirme
        [HttpPost]
        public IHttpActionResult TupSahibiDegistir()
        {
            try
            {
                // Each posted card is first saved with AKTIF 0. Only when that Update returns true
                // is the same object reused as a new card, with the owner set to tupSahibiId,
                // BARKOD_BASILDI 0, AKTIF 1 and ID -1 before Add. The old row stays stored as
                // inactive while the new one carries the same serial number. A card whose Update
                // returns false keeps AKTIF 0 in the response and gets no new row.
                var islemSonucu = new IslemSonucu();
                List<ZEN_TUP_KIMLIK_KARTI> tkkListesi = JsonConvert.DeserializeObject<List<ZEN_TUP_KIMLIK_KARTI>>(HttpContext.Current.Request.Form.Get("tkk_listesi"));
                int tupSahibiId = int.Parse(HttpContext.Current.Request.Form.Get("tupSahibiId"));

                foreach (var item in tkkListesi)
                {
                    item.AKTIF = 0;
                    // A new BLL instance is created for each call, and Update's boolean result
                    // alone decides whether the owner change proceeds for this card.
                    bool sonuc = new BLL_TUP_KIMLIK_KARTI().Update(item);
                    if (sonuc == true)
                    {
                        item.TUP_SAHIBI_ID = tupSahibiId;
                        item.BARKOD_BASILDI = 0;
                        item.AKTIF = 1;
                        item.ID = -1;
                        new BLL_TUP_KIMLIK_KARTI().Add(item);//Eski Tuplerle bağlantıyı koparak yeni Tuple ekliyoruz.
                        // When sistemAyarlari is not loaded, the customer ID falls back to -1, and
                        // that value fills three customer arguments of the lifecycle entry.
                        // tupDonusumIslemi uses CariKontrol.PesinMusteriCariID as its fallback
                        // instead.
                        int pesinSatisCariID = MELVEREX.BaseRepository.sistemAyarlari != null ? MELVEREX.BaseRepository.sistemAyarlari.PESIN_SATIS_CARISI : -1;
                        //Yasam dongusune ekle
                        new BLL_TUP_YASAM_DONGUSU().Ekle(item.SERI_NO,
                                                               "",
                                                               (short)HareketTipiEnum.TupSahibiniDegistir,
                                                               "",
                                                               "",
                                                                -1,
                                                                pesinSatisCariID,
                                                                pesinSatisCariID,
                                                                item.ID,
                                                                pesinSatisCariID,
                                                                (short)item.SON_DURUM_DEPO_ID,
                                                                (short)item.SON_DURUM_DEPO_ID,
                                                                0,
                                                                item.ISLEMI_YAPAN_KULLANICI_ID,
                                                                item.DEPOZITO_DURUMU);//TupKimlikKartiGuncellendi
                    }
                }

                // The response returns the posted list after mutation. Moved cards show the new
                // owner, AKTIF 1 and the ID as it stands after Add, while cards that failed show
                // AKTIF 0 and their original owner.
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Tamam;
                islemSonucu.SonucJSON = (object)tkkListesi;
                return Ok(islemSonucu);

            }
            catch (Exception ex)
            {
                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Hata;
                islemSonucu.SonucEx = ex;

                return Ok(islemSonucu);
            }

        }

        #region TupDonusumIslemi
        // Tüp dönüşüm işlemi (degismis bir tupu almadan tup cinsini degistirme) 
        [HttpPost]
        public IHttpActionResult tupDonusumIslemi()
        {
            try
            {
                // Works like TupSahibiDegistir but changes the tube type instead of the owner.
                // Each card is deactivated, and only if that Update returns true is the object
                // re-added with TUP_STOK_ID set to tup_stok_id.
                var islemSonucu = new IslemSonucu();
                List<ZEN_TUP_KIMLIK_KARTI> tkkListesi = JsonConvert.DeserializeObject<List<ZEN_TUP_KIMLIK_KARTI>>(HttpContext.Current.Request.Form.Get("tkk_listesi"));
                int tupStokId = int.Parse(HttpContext.Current.Request.Form.Get("tup_stok_id"));

                //1. Control List
                foreach (var item in tkkListesi)
                {
                    item.AKTIF = 0;

                    bool sonuc = new BLL_TUP_KIMLIK_KARTI().Update(item);

                    if (sonuc == true)
                    {
                        // The settings fallback here is CariKontrol.PesinMusteriCariID rather than
                        // the -1 used in TupSahibiDegistir.
                        int pesinSatisCariID = MELVEREX.BaseRepository.sistemAyarlari != null ? MELVEREX.BaseRepository.sistemAyarlari.PESIN_SATIS_CARISI : (int)CariKontrol.PesinMusteriCariID;
                        // DONUSUM_TUP_STOK_ID must be assigned before TUP_STOK_ID is overwritten,
                        // because it copies the old stock ID from the same object; swapping the
                        // two lines would store the new type in both fields. Example: a card of
                        // stock 20 converted with tup_stok_id 45 ends with TUP_STOK_ID 45 and
                        // DONUSUM_TUP_STOK_ID 20.
                        item.DONUSUM_TUP_STOK_ID = item.TUP_STOK_ID;
                        item.TUP_STOK_ID = tupStokId;
                        item.BARKOD_BASILDI = 0;
                        item.AKTIF = 1;
                        item.ID = -1;

                        // The re-added card keeps SERI_NO and SON_DURUM_DEPO_ID from the old row.
                        // The lifecycle entry below reuses the depot value as both of its depot
                        // arguments.
                        new BLL_TUP_KIMLIK_KARTI().Add(item);//Eski Bilgileri Insert ettik sanki eski tup yokmuş ve yeni tup var gibi davrandık.

                        //Yasam dongusune ekle
                        new BLL_TUP_YASAM_DONGUSU().Ekle(item.SERI_NO,
                                                               "",
                                                               (short)HareketTipiEnum.TupDonusumIslemi,
                                                               "",
                                                               "",
                                                                -1,
                                                                pesinSatisCariID,
                                                                pesinSatisCariID,
                                                                item.ID,
                                                                pesinSatisCariID,
                                                                (short)item.SON_DURUM_DEPO_ID,
                                                                (short)item.SON_DURUM_DEPO_ID,
                                                                0,
                                                                item.ISLEMI_YAPAN_KULLANICI_ID,
                                                                item.DEPOZITO_DURUMU,
                                                                null,
                                                                null,
                                                                null,
                                                                true
                                                                );//Tup Donusumu Yapıldı hareket id de 16 dir.Bir tup cinsinin başka tup cinsine donusturuluyor.
                    }
                }

                // As in TupSahibiDegistir, the returned list reflects the in-memory edits.
                // Converted cards show the new stock ID, and failed ones remain with AKTIF 0.
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Tamam;
                islemSonucu.SonucJSON = (object)tkkListesi;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Hata;
                islemSonucu.SonucEx = ex;

                return Ok(islemSonucu);
            }
        }
        #endregion

        #region TupManifoldIslemi
        // Manifolda Tüp eklemeyi sağlayacak servis method
        [HttpPost]
        public IHttpActionResult manifoltaTupEkle()
        {
            // Replaces the set of cards attached to a manifold. Without manifoltId the ID stays
            // -1, no card is touched, and the sync helper receives an empty list. With it, cards
            // currently under the manifold but missing from tupListesi are detached, and every
            // posted card gets PARENT_ID set to the manifold.
            var islemSonucu = new IslemSonucu();
            try
            {
                List<int> tkkIdList;

                List<int> updateRefs = new List<int>();
                int manifoltId = (int)(-1);
                List<ZEN_TUP_KIMLIK_KARTI> tupListesi = new List<ZEN_TUP_KIMLIK_KARTI>();

                // A missing tupListesi leaves an empty list. With a valid manifoltId, that
                // detaches every card currently under the manifold.
                if (HttpContext.Current.Request.Form.Get("tupListesi") != null)
                {
                    tupListesi = JsonConvert.DeserializeObject<List<ZEN_TUP_KIMLIK_KARTI>>(HttpContext.Current.Request.Form.Get("tupListesi"));
                }
                if (HttpContext.Current.Request.Form.Get("manifoltId") != null)
                {
                    manifoltId = int.Parse(HttpContext.Current.Request.Form.Get("manifoltId"));
                }
                if (manifoltId != (int)(-1))
                {
                    tkkIdList = tupListesi.Select(a => a.ID).ToList();
                    // Excluding tkkIdList keeps posted cards out of the detach step, so a card
                    // that stays on the manifold is updated once rather than nulled and then
                    // reattached. Example: manifold 50 holds cards 1, 2 and 3 and the post lists 2
                    // and 4. Cards 1 and 3 get PARENT_ID null, cards 2 and 4 get 50, and
                    // updateRefs becomes [1, 3, 2, 4].
                    List<ZEN_TUP_KIMLIK_KARTI> mevcutManifoldaEklenenTupListesi = new BLL_TUP_KIMLIK_KARTI().GetAll(a => a.PARENT_ID == manifoltId && !tkkIdList.Contains(a.ID)).ToList();

                    foreach (var item in mevcutManifoldaEklenenTupListesi)
                    {
                        item.PARENT_ID = null;
                        new BLL_TUP_KIMLIK_KARTI().Update(item);
                        updateRefs.Add(item.ID);
                    }

                    foreach (var item in tupListesi)
                    {
                        // Update receives the posted object itself with only PARENT_ID changed
                        // here, so its other values are whatever the client sent.
                        item.PARENT_ID = manifoltId;
                        new BLL_TUP_KIMLIK_KARTI().Update(item);
                        updateRefs.Add(item.ID);
                    }
                }
                // All touched card IDs are marked unsynced under type 10. The helper's result is
                // held in syncUpdate but not checked, and Tamam is returned with the posted list.
                bool syncUpdate = mmxSyncGuncellendiAyarla(updateRefs, 10);//mmx_Client sync Incremetal kısmına eklenecek durum verilerini update ettik.

                islemSonucu.Sonuc = (int)IslemSonucuTipi.Tamam;
                islemSonucu.SonucJSON = (object)tupListesi;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Hata;
                islemSonucu.SonucEx = ex;

                return Ok(islemSonucu);
            }

        }

        #endregion


        // Tup Kimlik Kartı [ZEN_TUP_KIMLIK_KARTI">SERI_NO"] Sil 
        [HttpPost]
        public IHttpActionResult TupKimlikKartiSil()
        {
            try
            {
                // Like TupAktifYap, Sonuc carries the integer returned by TupKimlikKartiSil
                // itself, and SonucJSON is set to an empty string rather than left null.
                int tkkID = int.Parse(HttpContext.Current.Request.Form.Get("tkkID"));

                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = new BLL_TUP_KIMLIK_KARTI().TupKimlikKartiSil(tkkID);
                islemSonucu.SonucJSON = "";

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Hata;
                islemSonucu.SonucEx = ex;

                return Ok(islemSonucu);
            }
        }


        #region Tüp Sayım
        [HttpPost]
        public IHttpActionResult TupKimlikKartiSayim()
        {
            try
            {
                // Five inputs feed one TupKimlikKartiSayim call: new or updated tubes as
                // LS_SiparisDetay rows, existing tubes to move as view rows, the counted customer,
                // the counted depot, and the depot to assign to old tubes. All are required, and
                // both depot IDs must fit in a short. On success only Sonuc is set, and SonucJSON
                // stays unset.
                List<LS_SiparisDetay> siparisDetayList = JsonConvert.DeserializeObject<List<LS_SiparisDetay>>(HttpContext.Current.Request.Form.Get("yeniGuncellenecekTuplerJson"));

                List<ZEN_VW_001_01_TUP_KIMLIK_KARTI> tasinacakTupListe = JsonConvert.DeserializeObject<List<ZEN_VW_001_01_TUP_KIMLIK_KARTI>>(HttpContext.Current.Request.Form.Get("eskiTasinacakTuplerJson"));

                int sayimYapilanCariID = int.Parse(HttpContext.Current.Request.Form.Get("sayimYapilanCariID"));

                short sayimYapilanDepoID = short.Parse(HttpContext.Current.Request.Form.Get("sayimYapilanDepoID"));

                var islemSonucu = new IslemSonucu();

                short eskiTuplerIcinYeniDepo = short.Parse(HttpContext.Current.Request.Form.Get("eskiTuplerIcinYeniDepo"));

                new BLL_TUP_YASAM_DONGUSU().TupKimlikKartiSayim(siparisDetayList, tasinacakTupListe, sayimYapilanCariID, sayimYapilanDepoID, eskiTuplerIcinYeniDepo);

                islemSonucu.Sonuc = (int)IslemSonucuTipi.Tamam;
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                var islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)IslemSonucuTipi.Hata;
                islemSonucu.SonucEx = ex;
                return Ok(islemSonucu);
            }
        }

        #endregion

        #region Köprü Metotlar

        // Güncellenen kayıtların [MmxClientSync] tablosunda eşitlenmemiş olarak işaretlenip tekrar gönderilebilmesi için.
        public bool mmxSyncGuncellendiAyarla(List<int> sourceRefList, int syncTypeID)
        {
            // Sets IS_DB_SYNC back to false for every row of the given type whose SOURCE_REF is in
            // the list, and writes only that column in one batch. CLIENT_ID is not filtered, so
            // rows of all clients are affected. Example: refs [1, 3] with type 10 reset those rows
            // for each client holding them. An empty list matches no rows. The method always
            // returns true, and exceptions propagate to the caller.
            A_MODEL model = new A_MODEL(BaseRepository.conStr);
            List<MMX_CLIENT_SYNC> syncList = model.MMX_CLIENT_SYNC.Where(a => sourceRefList.Contains((int)a.SOURCE_REF) && a.SYNC_TYPE_ID == syncTypeID).ToList();

            for (int i = 0; i < syncList.Count; i++)
            {
                syncList[i].IS_DB_SYNC = false;
            }

            EFBatchOperation.For(model, model.MMX_CLIENT_SYNC).UpdateAll(syncList, x => x.ColumnsToUpdate(c => c.IS_DB_SYNC));
            return true;
        }
        #endregion
    }
}
