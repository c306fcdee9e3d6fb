/*
 * Serves authorized variant endpoints for products. OzelliklerDahilVaryantlar runs one
 * stored-procedure listing per entity kind (CHARCODE, CHARVAL, CHARASSGN, VARIANT,
 * VARIANT_CHARASSGN) for each of two list types and returns all ten results in one
 * SP_ALL_VARIANT_LIST_FOR_INTEGRATION object. VaryantMmxOperations takes ten comma-separated ID
 * lists, parses them into integers and passes each non-empty list, tagged with its entity kind and
 * EKLE or GUNCELLE, to MMX_CLIENT_SYNC_OPERATIONS. Both scope their work by the current user's ID
 * from BLL_SABIT. The remaining actions return product characteristics and variants for a posted
 * urunID inside IslemSonucu.
 */
using OBREVIK;
using OBREVIK.Base;
using static OBREVIK.SP.Parametre.CHARASSGN;
using static OBREVIK.SP.Parametre.CHARCODE;
using static OBREVIK.SP.Parametre.CHARVAL;
using static OBREVIK.SP.Parametre.VARIANT;
using static OBREVIK.SP.Parametre.VARIANT_CHARASSGN;
using OBREVIK.View;
using MELVEREX.Entities;
using MELVEREX.Model;
using Newtonsoft.Json;
using PL_WEB_API.Araclar;
using PL_WEB_API.Models;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace PL_WEB_API.Controllers.M320
{
    /// <summary>
    /// Class-level Authorize applies to every action, and both integration actions rely on an
    /// authenticated user to resolve the client ID.
    /// </summary>
    [Authorize]
    public class VaryantController : ApiController
    {
        /// <summary>
        /// SP_ALL_VARIANT_LIST_FOR_INTEGRATION METODUNU CALLER
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public IHttpActionResult OzelliklerDahilVaryantlar()
        {
            // The current user's ID becomes PRM_CLIENT_ID on all ten parameter objects below, so
            // each listing is restricted to that client.
            int kullaniciID = new BLL_SABIT().KullaniciVeDepoGetir().Kullanici.ID;

            // Each entity kind gets a pair of parameter objects that differ only in PRM_LIST_TYPE:
            // 1 fills the *_NON_INTEGRATION property of this result and 4 fills the matching
            // *_UPDATED property.
            SP_ALL_VARIANT_LIST_FOR_INTEGRATION result = new SP_ALL_VARIANT_LIST_FOR_INTEGRATION();

            // PRM_SEARCH is set only on the CHARCODE and CHARVAL parameters; the other three kinds
            // are given just client ID and list type.
            OBREVIK.SP.Parametre.CHARCODE.Parametre CHARCODENON = new OBREVIK.SP.Parametre.CHARCODE.Parametre();
            CHARCODENON.PRM_CLIENT_ID = kullaniciID;
            CHARCODENON.PRM_LIST_TYPE = 1;
            CHARCODENON.PRM_SEARCH = "";

            OBREVIK.SP.Parametre.CHARCODE.Parametre CHARCODEUP = new OBREVIK.SP.Parametre.CHARCODE.Parametre();
            CHARCODEUP.PRM_CLIENT_ID = kullaniciID;
            CHARCODEUP.PRM_LIST_TYPE = 4;
            CHARCODEUP.PRM_SEARCH = "";

            OBREVIK.SP.Parametre.CHARVAL.Parametre CHARVALNON = new OBREVIK.SP.Parametre.CHARVAL.Parametre();
            CHARVALNON.PRM_CLIENT_ID = kullaniciID;
            CHARVALNON.PRM_LIST_TYPE = 1;
            CHARVALNON.PRM_SEARCH = "";

            OBREVIK.SP.Parametre.CHARVAL.Parametre CHARVALUP = new OBREVIK.SP.Parametre.CHARVAL.Parametre();
            CHARVALUP.PRM_CLIENT_ID = kullaniciID;
            CHARVALUP.PRM_LIST_TYPE = 4;
            CHARVALUP.PRM_SEARCH = "";

            // CHARASSGN, VARIANT and VARIANT_CHARASSGN repeat the same 1 and 4 pairing so every
            // kind returns both lists.
            OBREVIK.SP.Parametre.CHARASSGN.Parametre CHARASSGNNON = new OBREVIK.SP.Parametre.CHARASSGN.Parametre();
            CHARASSGNNON.PRM_CLIENT_ID = kullaniciID;
            CHARASSGNNON.PRM_LIST_TYPE = 1;

            OBREVIK.SP.Parametre.CHARASSGN.Parametre CHARASSGNUP = new OBREVIK.SP.Parametre.CHARASSGN.Parametre();
            CHARASSGNUP.PRM_CLIENT_ID = kullaniciID;
            CHARASSGNUP.PRM_LIST_TYPE = 4;

            OBREVIK.SP.Parametre.VARIANT.Parametre VARIANTNON = new OBREVIK.SP.Parametre.VARIANT.Parametre();
            VARIANTNON.PRM_CLIENT_ID = kullaniciID;
            VARIANTNON.PRM_LIST_TYPE = 1;

            OBREVIK.SP.Parametre.VARIANT.Parametre VARIANTUP = new OBREVIK.SP.Parametre.VARIANT.Parametre();
            VARIANTUP.PRM_CLIENT_ID = kullaniciID;
            VARIANTUP.PRM_LIST_TYPE = 4;

            OBREVIK.SP.Parametre.VARIANT_CHARASSGN.Parametre VARIANT_CHARASSGNNON = new OBREVIK.SP.Parametre.VARIANT_CHARASSGN.Parametre();
            VARIANT_CHARASSGNNON.PRM_CLIENT_ID = kullaniciID;
            VARIANT_CHARASSGNNON.PRM_LIST_TYPE = 1;

            OBREVIK.SP.Parametre.VARIANT_CHARASSGN.Parametre VARIANT_CHARASSGNUP = new OBREVIK.SP.Parametre.VARIANT_CHARASSGN.Parametre();
            VARIANT_CHARASSGNUP.PRM_CLIENT_ID = kullaniciID;
            VARIANT_CHARASSGNUP.PRM_LIST_TYPE = 4;

            // The ten listings run one after another, each on a fresh YardimciMetodlar instance;
            // the response is ready only after all of them finish.
            result.SP_CHARCODE_LIST_NON_INTEGRATION = new YardimciMetodlar().SP_CHARCODE_LIST(CHARCODENON);
            result.SP_CHARCODE_LIST_UPDATED = new YardimciMetodlar().SP_CHARCODE_LIST(CHARCODEUP);

            result.SP_CHARVAL_LIST_NON_INTEGRATION = new YardimciMetodlar().SP_CHARVAL_LIST(CHARVALNON);
            result.SP_CHARVAL_LIST_UPDATED = new YardimciMetodlar().SP_CHARVAL_LIST(CHARVALUP);

            result.SP_CHARASSGN_LIST_NON_INTEGRATION = new YardimciMetodlar().SP_CHARASSGN_LIST(CHARASSGNNON);
            result.SP_CHARASSGN_LIST_UPDATED = new YardimciMetodlar().SP_CHARASSGN_LIST(CHARASSGNUP);

            result.SP_VARIANT_LIST_NON_INTEGRATION = new YardimciMetodlar().SP_VARIANT_LIST(VARIANTNON);
            result.SP_VARIANT_LIST_UPDATED = new YardimciMetodlar().SP_VARIANT_LIST(VARIANTUP);

            result.SP_VARIANT_CHARASSGN_LIST_NON_INTEGRATION = new YardimciMetodlar().SP_VARIANT_CHARSSGN_LIST(VARIANT_CHARASSGNNON);
            result.SP_VARIANT_CHARASSGN_LIST_UPDATED = new YardimciMetodlar().SP_VARIANT_CHARSSGN_LIST(VARIANT_CHARASSGNUP);

            // There is no try/catch here, so an exception from any listing leaves the action
            // unhandled instead of being wrapped in an IslemSonucu.
            return Ok(result);
        }


        /// <summary>
        /// MMX TARAFINDA TEYIT EDILEN OZELLIKLERIN OPERASYONLARINI UYGULAR
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult VaryantMmxOperations()
        {
            // Returns the plain string "1" when every requested sync call ran and "0" on any
            // exception, rather than an IslemSonucu.
            try
            {
                // The user's ID is passed to every sync call as the client the operations belong
                // to.
                int kullaniciID = new BLL_SABIT().KullaniciVeDepoGetir().Kullanici.ID;
                List<int> guncellenecekKategoriOzellikleri = new List<int>();
                List<int> eklenecekKategoriOzellikleri = new List<int>();
                List<int> eklenecekKategoriOzellikDetaylari = new List<int>();
                List<int> guncellenecekKategoriOzellikDetaylari = new List<int>();
                List<int> eklenecekUrunOzellikleri = new List<int>();
                List<int> guncellenecekUrunOzellikleri = new List<int>();
                List<int> eklenecekUrunVaryantlari = new List<int>();
                List<int> guncellenecekUrunVaryantlari = new List<int>();
                List<int> eklenecekUrunVaryantOzellikleri = new List<int>();
                List<int> guncellenecekUrunVaryantOzellikleri = new List<int>();

                // Each of the ten form fields must be present: a missing one is null, Split then
                // throws, and the action answers "0" before any sync call runs.
                string[] mmx_guncellenecek_kategori_ozellikleri = HttpContext.Current.Request.Form.Get("mmx_guncellenecek_kategori_ozellikleri").Split(',');
                string[] mmx_eklenecek_kategori_ozellikleri = HttpContext.Current.Request.Form.Get("mmx_eklenecek_kategori_ozellikleri").Split(',');
                string[] mmx_eklenecek_kategori_ozellik_detaylari = HttpContext.Current.Request.Form.Get("mmx_eklenecek_kategori_ozellik_detaylari").Split(',');
                string[] mmx_guncellenecek_kategori_ozellik_detaylari = HttpContext.Current.Request.Form.Get("mmx_guncellenecek_kategori_ozellik_detaylari").Split(',');
                string[] mmx_eklenecek_urun_ozellikleri = HttpContext.Current.Request.Form.Get("mmx_eklenecek_urun_ozellikleri").Split(',');
                string[] mmx_guncellenecek_urun_ozellikleri = HttpContext.Current.Request.Form.Get("mmx_guncellenecek_urun_ozellikleri").Split(',');
                string[] mmx_eklenecek_urun_varyantlari = HttpContext.Current.Request.Form.Get("mmx_eklenecek_urun_varyantlari").Split(',');
                string[] mmx_guncellenecek_urun_varyantlari = HttpContext.Current.Request.Form.Get("mmx_guncellenecek_urun_varyantlari").Split(',');
                string[] mmx_eklenecek_urun_varyant_ozellikleri = HttpContext.Current.Request.Form.Get("mmx_eklenecek_urun_varyant_ozellikleri").Split(',');
                string[] mmx_guncellenecek_urun_varyant_ozellikleri = HttpContext.Current.Request.Form.Get("mmx_guncellenecek_urun_varyant_ozellikleri").Split(',');
               

                // Every list is parsed in full before any sync call, so a bad value such as "abc"
                // in any field aborts with "0" and nothing is sent. Empty entries are skipped:
                // "12,,15," gives [12, 15], and an empty field gives no IDs.
                foreach (var item in mmx_guncellenecek_kategori_ozellikleri)
                {
                    if (item != string.Empty)
                    {
                        guncellenecekKategoriOzellikleri.Add(Int32.Parse(item));
                    }
                }

                foreach (var item in mmx_eklenecek_kategori_ozellikleri)
                {
                    if (item != string.Empty)
                    {
                        eklenecekKategoriOzellikleri.Add(Int32.Parse(item));
                    }
                }

                foreach (var item in mmx_eklenecek_kategori_ozellik_detaylari)
                {
                    if (item != string.Empty)
                    {
                        eklenecekKategoriOzellikDetaylari.Add(Int32.Parse(item));
                    }
                }

                foreach (var item in mmx_guncellenecek_kategori_ozellik_detaylari)
                {
                    if (item != string.Empty)
                    {
                        guncellenecekKategoriOzellikDetaylari.Add(Int32.Parse(item));
                    }
                }

                foreach (var item in mmx_guncellenecek_urun_ozellikleri)
                {
                    if (item != string.Empty)
                    {
                        guncellenecekUrunOzellikleri.Add(Int32.Parse(item));
                    }
                }

                foreach (var item in mmx_eklenecek_urun_ozellikleri)
                {
                    if (item != string.Empty)
                    {
                        eklenecekUrunOzellikleri.Add(Int32.Parse(item));
                    }
                }

                foreach (var item in mmx_eklenecek_urun_varyantlari)
                {
                    if (item != string.Empty)
                    {
                        eklenecekUrunVaryantlari.Add(Int32.Parse(item));
                    }
                }

                foreach (var item in mmx_guncellenecek_urun_varyantlari)
                {
                    if (item != string.Empty)
                    {
                        guncellenecekUrunVaryantlari.Add(Int32.Parse(item));
                    }
                }

                foreach (var item in mmx_eklenecek_urun_varyant_ozellikleri)
                {
                    if (item != string.Empty)
                    {
                        eklenecekUrunVaryantOzellikleri.Add(Int32.Parse(item));
                    }
                }


                foreach (var item in mmx_guncellenecek_urun_varyant_ozellikleri)
                {
                    if (item != string.Empty)
                    {
                        guncellenecekUrunVaryantOzellikleri.Add(Int32.Parse(item));
                    }
                }

                // Calls run in a fixed order, kinds CHARCODE, CHARVAL, CHARASSGN, VARIANT,
                // VARIANT_CHARASSGN, with GUNCELLE before EKLE within each kind; an empty list
                // skips its call.
                if (guncellenecekKategoriOzellikleri.Count > 0)
                {
                    new YardimciMetodlar().MMX_CLIENT_SYNC_OPERATIONS(guncellenecekKategoriOzellikleri, kullaniciID, (int)Enums.T_SYNC_INTEGRATION_TYPES.CHARCODE, Enums.OperationType.GUNCELLE);
                }

                if (eklenecekKategoriOzellikleri.Count > 0)
                {
                    new YardimciMetodlar().MMX_CLIENT_SYNC_OPERATIONS(eklenecekKategoriOzellikleri, kullaniciID, (int)Enums.T_SYNC_INTEGRATION_TYPES.CHARCODE, Enums.OperationType.EKLE);
                }

                if (guncellenecekKategoriOzellikDetaylari.Count > 0)
                {
                    new YardimciMetodlar().MMX_CLIENT_SYNC_OPERATIONS(guncellenecekKategoriOzellikDetaylari, kullaniciID, (int)Enums.T_SYNC_INTEGRATION_TYPES.CHARVAL, Enums.OperationType.GUNCELLE);
                }

                if (eklenecekKategoriOzellikDetaylari.Count > 0)
                {
                    new YardimciMetodlar().MMX_CLIENT_SYNC_OPERATIONS(eklenecekKategoriOzellikDetaylari, kullaniciID, (int)Enums.T_SYNC_INTEGRATION_TYPES.CHARVAL, Enums.OperationType.EKLE);
                }

                if (guncellenecekUrunOzellikleri.Count > 0)
                {
                    new YardimciMetodlar().MMX_CLIENT_SYNC_OPERATIONS(guncellenecekUrunOzellikleri, kullaniciID, (int)Enums.T_SYNC_INTEGRATION_TYPES.CHARASSGN, Enums.OperationType.GUNCELLE);
                }

                if (eklenecekUrunOzellikleri.Count > 0)
                {
                    new YardimciMetodlar().MMX_CLIENT_SYNC_OPERATIONS(eklenecekUrunOzellikleri, kullaniciID, (int)Enums.T_SYNC_INTEGRATION_TYPES.CHARASSGN, Enums.OperationType.EKLE);
                }

                if (guncellenecekUrunVaryantlari.Count > 0)
                {
                    new YardimciMetodlar().MMX_CLIENT_SYNC_OPERATIONS(guncellenecekUrunVaryantlari, kullaniciID, (int)Enums.T_SYNC_INTEGRATION_TYPES.VARIANT, Enums.OperationType.GUNCELLE);
                }

                if (eklenecekUrunVaryantlari.Count > 0)
                {
                    new YardimciMetodlar().MMX_CLIENT_SYNC_OPERATIONS(eklenecekUrunVaryantlari, kullaniciID, (int)Enums.T_SYNC_INTEGRATION_TYPES.VARIANT, Enums.OperationType.EKLE);
                }

                if (guncellenecekUrunVaryantOzellikleri.Count > 0)
                {
                    new YardimciMetodlar().MMX_CLIENT_SYNC_OPERATIONS(guncellenecekUrunVaryantOzellikleri, kullaniciID, (int)Enums.T_SYNC_INTEGRATION_TYPES.VARIANT_CHARASSGN, Enums.OperationType.GUNCELLE);
                }

                if (eklenecekUrunVaryantOzellikleri.Count > 0)
                {
                    new YardimciMetodlar().MMX_CLIENT_SYNC_OPERATIONS(eklenecekUrunVaryantOzellikleri, kullaniciID, (int)Enums.T_SYNC_INTEGRATION_TYPES.VARIANT_CHARASSGN, Enums.OperationType.EKLE);
                }

                // If a later sync call throws, the catch returns "0" while calls already made
                // before it are not reversed by this method.
                return Ok("1");
            }
            catch (Exception)
            {
                return Ok("0");
            }
        }


        /// <summary>
        /// Returns the characteristic assignments of one product, looked up by the urunID form
        /// field.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UrunKategoriOzellikleri()
        {
            IslemSonucu islemSonucu = new IslemSonucu();
            try
            {
                // A missing or non-numeric urunID throws, and the catch reports YETERSIZ_ALANLAR
                // with the exception attached.
                int urunID = Int32.Parse(HttpContext.Current.Request.Form.Get("urunID"));
                islemSonucu.SonucJSON = new BLL_VW_ITEM_CHARASSGN().GetirUrunID(urunID);
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = (int)SONUCTIP.YETERSIZ_ALANLAR;
                islemSonucu.SonucEx = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Returns the variants of one product, optionally limited by the sadeceStoktakiler flag.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UrunVaryantlari()
        {
            IslemSonucu islemSonucu = new IslemSonucu();
            try
            {
                int urunID = Int32.Parse(HttpContext.Current.Request.Form.Get("urunID"));
                // When sadeceStoktakiler is absent it defaults to 0; the parsed integer is passed
                // to UrunVaryantlari as is, and a non-numeric value throws into the catch.
                int SADECE_STOK = Int32.Parse(HttpContext.Current.Request.Form.Get("sadeceStoktakiler") ?? "0");
                islemSonucu.SonucJSON = new BLL_VW_VARYANT().UrunVaryantlari(urunID, SADECE_STOK);
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = (int)SONUCTIP.YETERSIZ_ALANLAR;
                islemSonucu.SonucEx = ex;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Returns the variant characteristic-value assignments of one product by urunID.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UrunVaryantKategoriOzellikDetaylari()
        {
            IslemSonucu islemSonucu = new IslemSonucu();
            try
            {
                int urunID = Int32.Parse(HttpContext.Current.Request.Form.Get("urunID"));

                // Data comes from BLL_VARIANT_KOD_ASSIGN keyed by the product ID, so an unknown
                // urunID yields whatever GetirUrunID returns for it, with no separate not-found
                // handling here.
                islemSonucu.SonucJSON = new BLL_VARIANT_KOD_ASSIGN().GetirUrunID(urunID); 
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = (int)SONUCTIP.YETERSIZ_ALANLAR;
                islemSonucu.SonucEx = ex;
                return Ok(islemSonucu);
            }
        }
    }



}
