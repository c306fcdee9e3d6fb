/*
 * Serves the product-side endpoints: paged stock search, price lookup, category listings, a
 * reverse category tree, catalog membership kept in an item's KEYWORD5 text, sub-category products
 * and the CL_SALES_ITEMS rows of a customer. Every action reads posted form fields, calls a
 * business-layer class and returns an IslemSonucu through Ok. When anything throws, the result has
 * Sonuc 99 and the exception in SonucEx. TersKategoriAgaci is the one action that shares state
 * across requests: it fills, reads and resets a static list on BLL_SP_M120_ITEMS_ONLINE under the
 * static tersKategoriKilit lock.
 */
using OBREVIK;
using OBREVIK.SP;
using OBREVIK.View;
using MELVEREX;
using MELVEREX.Entities;
using MELVEREX.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;

namespace PL_WEB_API.Controllers.M120
{
    [Authorize]
    public class M120MalzemeController : ApiController
    {
        /// <summary>
        /// Shared by every request in the process. It serialises TersKategoriAgaci so that one
        /// request's fill, read and reset of the static tersKategoriListesi never interleave with
        /// another request's.
        /// </summary>
        private static readonly object tersKategoriKilit = new object();

        /// <summary>
        /// Paged stock search. skip, take, cari_id, tum_stoklar and p_type are required integers,
        /// while stok_id, main_unit and extaccessFlags are optional. Everything, including the raw
        /// yetki_kod_array JSON string, goes to M120StokAra in one call.
        /// </summary>
        [HttpPost]
        public IHttpActionResult StokAra()
        {
            try
            {
                IslemSonucu nw = new IslemSonucu();

                int stokID = -1;
                int extAccessFlag = -1;
                int mainUnit = -1;
                int skip = int.Parse(HttpContext.Current.Request.Form.Get("skip"));
                int take = int.Parse(HttpContext.Current.Request.Form.Get("take"));
                int CARI_ID = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));
                int tumStoklar = int.Parse(HttpContext.Current.Request.Form.Get("tum_stoklar"));
                int pType = int.Parse(HttpContext.Current.Request.Form.Get("p_type"));

                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                string cari_kod = HttpContext.Current.Request.Form.Get("cari_kod");
                string cari_grup_kod = HttpContext.Current.Request.Form.Get("cari_grup_kod");
                string tur = HttpContext.Current.Request.Form.Get("tur");
                string SPECODE = HttpContext.Current.Request.Form.Get("specode");
                string marka = HttpContext.Current.Request.Form.Get("marka");
                string kategori = HttpContext.Current.Request.Form.Get("kategori");
                string stokIDListesi = HttpContext.Current.Request.Form.Get("stok_id_listesi");
                string tur_array_json = HttpContext.Current.Request.Form.Get("tur_array");
                // An empty list rather than null is passed when tur_array is absent or empty. The
                // single tur value is forwarded separately alongside it.
                List<string> turListesi = new List<string>();
                string yetkiKoduArrayJosn = HttpContext.Current.Request.Form.Get("yetki_kod_array");
                if (!string.IsNullOrEmpty(tur_array_json))
                {
                    turListesi = JsonConvert.DeserializeObject<List<string>>(tur_array_json);
                }
                // Optional fields are only checked for null, and the defaults above stay -1 when a
                // field is absent. A field that is present but empty or non-numeric still makes
                // int.Parse throw.
                if (HttpContext.Current.Request.Form.Get("stok_id") != null)
                {
                    stokID = int.Parse(HttpContext.Current.Request.Form.Get("stok_id"));
                }
                if (HttpContext.Current.Request.Form.Get("main_unit") != null)
                {
                    mainUnit = int.Parse(HttpContext.Current.Request.Form.Get("main_unit"));
                }
                if (HttpContext.Current.Request.Form.Get("extaccessFlags") != null)
                {
                    extAccessFlag = int.Parse(HttpContext.Current.Request.Form.Get("extaccessFlags"));
                }
                nw.Sonuc = 1;
                nw.SonucJSON = new BLL_VW_ITEMS().M120StokAra(aranan, cari_kod, cari_grup_kod, tur, kategori, pType, stokID, mainUnit, skip, take, CARI_ID, SPECODE, marka, stokIDListesi, tumStoklar, extAccessFlag, turListesi, yetkiKoduArrayJosn);
                return Ok(nw);
            }
            catch (Exception ex)
            {
                IslemSonucu nw = new IslemSonucu();
                nw.SonucEx = ex;
                nw.Sonuc = 99;
                return Ok(nw);
            }
        }

        [HttpPost]
        public IHttpActionResult MalzemeFiyatGetir()
        {
            var islemSonucu = new IslemSonucu();

            try
            {
                int stokId = int.Parse(HttpContext.Current.Request.Form.Get("stokID"));
                // varyantKodu is optional and reaches MalzemeFiyatGetir as null when the field is
                // absent.
                string varyantKodu = HttpContext.Current.Request.Form.Get("varyantKodu");

                islemSonucu.SonucJSON = new BLL_VW_ITEMS().MalzemeFiyatGetir(stokId, varyantKodu);
            }
            catch (Exception ex)
            {
                islemSonucu.SonucEx = ex;
                islemSonucu.Sonuc = 99;
            }

            return Ok(islemSonucu);
        }

        [HttpPost]
        public IHttpActionResult KategoriListesi()
        {
            try
            {
                int cari_id = int.Parse(HttpContext.Current.Request.Form.Get("cariID"));

                IslemSonucu nw = new IslemSonucu();
                nw.Sonuc = 1;
                // Passes -1 and an empty string as the last two arguments, while KategoriListele
                // below takes search text and parent id from the form and calls
                // KategoriListesiYeni.
                nw.SonucJSON = new BLL_SP_M120_ITEMS_ONLINE().KategoriListesi(cari_id, -1, "");
                return Ok(nw);
            }
            catch (Exception ex)
            {
                IslemSonucu nw = new IslemSonucu();
                nw.SonucEx = ex;
                nw.Sonuc = 99;
                return Ok(nw);
            }
        }

        [HttpPost]
        public IHttpActionResult KategoriListele()
        {
            var islemSonucu = new IslemSonucu() { Sonuc = 1 };

            try
            {
                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                int cariID = int.Parse(HttpContext.Current.Request.Form.Get("cariID"));
                // parentID is required here, unlike TersKategoriAgaci, which defaults it to -1.
                int parentID = int.Parse(HttpContext.Current.Request.Form.Get("parentID"));
                islemSonucu.SonucJSON = new BLL_SP_M120_ITEMS_ONLINE().KategoriListesiYeni(aranan, cariID, parentID);
            }
            catch (Exception ex)
            {
                islemSonucu.SonucEx = ex;
                islemSonucu.Sonuc = 99;
            }

            return Ok(islemSonucu);
        }

        /// <summary>
        /// The business call fills the static tersKategoriListesi instead of returning a result.
        /// The action therefore reads that list afterwards, then replaces it with an empty one on
        /// both success and failure, so no entries carry over to the next request. The lock wraps
        /// the whole try/catch.
        /// </summary>
        [HttpPost]
        public IHttpActionResult TersKategoriAgaci()
        {
            IslemSonucu nw = new IslemSonucu();

            lock (tersKategoriKilit)
            try
            {
                int parentId = int.Parse(HttpContext.Current.Request.Form.Get("parentID") ?? "-1");
                new BLL_SP_M120_ITEMS_ONLINE().TersKategoriAgaci(parentId);

                // Sorts by OZEL_KOD3 as an integer, highest first, with null counted as -1. For
                // example, the values "3", null and "10" come out as 10, 3, null. A non-numeric
                // OZEL_KOD3 throws and reaches the catch. ToList builds the sorted list before the
                // static list is replaced below.
                var query = BLL_SP_M120_ITEMS_ONLINE.tersKategoriListesi.OrderByDescending(a => int.Parse(a.OZEL_KOD3 ?? "-1")).ToList();
                nw.SonucJSON = query;

                BLL_SP_M120_ITEMS_ONLINE.tersKategoriListesi = new List<VW_001_KATEGORI>();
            }
            catch (Exception ex)
            {
                // Also reset on failure, so a partly built list is not served to the next call.
                BLL_SP_M120_ITEMS_ONLINE.tersKategoriListesi = new List<VW_001_KATEGORI>();
                nw.Sonuc = 99;
                nw.SonucEx = ex;
            }

            return Ok(nw);
        }

        /// <summary>
        /// Toggles a product's membership in a catalog by editing KEYWORD5. If the text contains
        /// katalogTur, every occurrence is removed; otherwise katalogTur is appended. For example,
        /// "AB" with katalogTur "B" becomes "A", and a second call makes it "AB" again.
        /// </summary>
        [HttpPost]
        public IHttpActionResult KatalogaUrunEkleSil()
        {
            try
            {
                string katalogTur = HttpContext.Current.Request.Form.Get("katalogTur");
                int urunID = int.Parse(HttpContext.Current.Request.Form.Get("urunID") ?? "-1");

                List<LG_001_ITEMS> urunListesi = new BLL_ITEMS().GetAll(a => a.LOGICALREF == urunID).ToList();
                LG_001_ITEMS mdlItems = new LG_001_ITEMS();
                // When no item has this LOGICALREF, mdlItems stays a fresh LG_001_ITEMS and the
                // rest of the method runs on it.
                if (urunListesi.Count() > 0)
                {
                    mdlItems = urunListesi[0];
                }

                if (mdlItems.KEYWORD5 != null && mdlItems.KEYWORD5.Contains(katalogTur))
                {
                    mdlItems.KEYWORD5 = mdlItems.KEYWORD5.Replace(katalogTur, "");
                }
                else
                {
                    // A null KEYWORD5 lands here, and string concatenation treats null as empty,
                    // so the field becomes just katalogTur.
                    mdlItems.KEYWORD5 = mdlItems.KEYWORD5 + katalogTur;
                }

                IslemSonucu nw = new IslemSonucu();
                // SonucJSON carries whatever BLL_ITEMS.Update returns.
                nw.SonucJSON = new BLL_ITEMS().Update(mdlItems);
                nw.Sonuc = 1;
                return Ok(nw);
            }
            catch (Exception ex)
            {
                IslemSonucu nw = new IslemSonucu();
                nw.Sonuc = 99;
                nw.SonucEx = ex;
                return Ok(nw);
            }
        }

        [HttpPost]
        public IHttpActionResult KatalogUrunleriGetir()
        {
            try
            {
                string katalogTur = HttpContext.Current.Request.Form.Get("katalogTur");
                // Matching is by substring, so a code also matches any longer code that contains
                // it. For example, "A" also returns items tagged "AB".
                List<LG_001_ITEMS> urunListesi = new BLL_ITEMS().GetAll(a => a.KEYWORD5.Contains(katalogTur)).ToList();
                IslemSonucu nw = new IslemSonucu();
                nw.Sonuc = 1;
                nw.SonucJSON = urunListesi;
                return Ok(nw);
            }
            catch (Exception ex)
            {
                IslemSonucu nw = new IslemSonucu();
                nw.SonucEx = ex;
                nw.Sonuc = 99;
                return Ok(nw);
            }
        }

        [HttpPost]
        public IHttpActionResult AltKategoriUrunleriGetir()
        {
            var islemSonucu = new IslemSonucu() { Sonuc = 1 };

            try
            {
                int parentID = int.Parse(HttpContext.Current.Request.Form.Get("parentID"));
                // parentID is required, and null is passed as the second argument of
                // AltKategoriUrunIdleriGetir.
                islemSonucu.SonucJSON = new BLL_VW_ITEMS().AltKategoriUrunIdleriGetir(parentID, null);
            }
            catch (Exception ex)
            {
                islemSonucu.SonucEx = ex;
                islemSonucu.Sonuc = 99;
            }

            return Ok(islemSonucu);
        }

        [HttpPost]
        public IHttpActionResult SonAlinanUrunIdListesi()
        {
            var islemSonucu = new IslemSonucu() { Sonuc = 1 };

            try
            {
                string cariId = HttpContext.Current.Request.Form.Get("cariID");
                // The comparison is on text, so a posted "07" does not match a CARI_ID of 7.
                islemSonucu.SonucJSON = new BLL_VW_CL_SALES_ITEMS().GetAll(a => a.CARI_ID.ToString() == cariId).ToList();
            }
            catch (Exception ex)
            {
                islemSonucu.SonucEx = ex;
                islemSonucu.Sonuc = 99;
            }

            return Ok(islemSonucu);
        }
    }
}
