using EntityFramework.Utilities;
using OBREVIK;
using OBREVIK.Base;
using OBREVIK.SP;
using static OBREVIK.SP.Parametre.KAPANMAYAN_FATURA;
using OBREVIK.View;
using MELVEREX;
using MELVEREX.Entities;
using MELVEREX.Entities.Objects;
using MELVEREX.Model;
using MELVEREX.Modeller;
using Newtonsoft.Json;
using NReco.PdfGenerator;
using PL_WEB_API.Araclar;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Http;

namespace PL_WEB_API.Controllers.M320
{
    /// <summary>
    /// Authorize covers every action below, so each request must pass the authentication configured
    /// for the Web API before any form field is read.
    /// </summary>
    [Authorize]
    public class BelgeController : ApiController
    {
        /// <summary>
        /// Context built from the shared BaseRepository.conStr connection string; Web API creates a
        /// controller per request, so this instance lives for one call. Of the actions here only
        /// LogoSiparisDetaylari reads it, for a raw SQL query; the others that need a context
        /// declare a local named model, which hides this field inside that method.
        /// </summary>
        public A_MODEL model = new A_MODEL(BaseRepository.conStr);


        /// <summary>
        /// Returns one document header plus its lines as a BelgeVeDetaylari, with belgeTuru
        /// choosing the views: 1 reads the order views, 2 finds the stock fiche by invoice ID and
        /// its lines by invoice, 3 finds the stock fiche by its own ID and its lines by that ID.
        /// Any other belgeTuru leaves both parts unset yet still reports BASARILI.
        /// </summary>
        [HttpPost]
        public IHttpActionResult BelgeVeDetaylariGetirID()
        {
            // Both ints are parsed before the try block, so a missing or non-numeric field throws
            // out of the action instead of producing a HATA result.
            int belgeId = int.Parse(HttpContext.Current.Request.Form.Get("belgeID"));
            int belgeTuru = int.Parse(HttpContext.Current.Request.Form.Get("belgeTuru"));
            // Success is preset in the initializer, so only an exception from the view classes
            // below turns the result into HATA with the exception in SonucEx.
            IslemSonucu islemSonucu = new IslemSonucu { Sonuc = (int)ISLEM_SONUCU.BASARILI };

            try
            {
                BelgeVeDetaylari belgeVeDetaylari = new BelgeVeDetaylari();

                if (belgeTuru == 1)//sipariş
                {
                    // Order header and order lines come from two separate view classes keyed by
                    // the same belgeId.
                    belgeVeDetaylari.Belge = new BLL_VW_ORFICHE().BelgeGetirID(belgeId);
                    belgeVeDetaylari.Detaylar = new BLL_VW_ORFLINE().DetaylarGetirBelgeId(belgeId);
                }
                else if (belgeTuru == 2)//fatura
                {
                    belgeVeDetaylari.Belge = new BLL_VW_STFICHE().BelgeGetirFaturaID(belgeId);
                    // The empty string second argument is passed as-is to the line lookup; the
                    // waybill branch below passes it the same way.
                    belgeVeDetaylari.Detaylar = new BLL_VW_STLINE().GetirFaturaID(belgeId, "");
                }
                else if (belgeTuru == 3)//irsaliye
                {
                    belgeVeDetaylari.Belge = new BLL_VW_STFICHE().BelgeGetirID(belgeId);
                    belgeVeDetaylari.Detaylar = new BLL_VW_STLINE().GetirStokFisID(belgeId, "");
                }

                islemSonucu.SonucJSON = belgeVeDetaylari;
            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;
            }

            return Ok(islemSonucu);
        }

        /// <summary>
        /// Resolves each posted GUID to a document number and amount by probing six tables. For
        /// every GUID all six queries run, and the first non-null match in the fixed order INVOICE,
        /// ORFICHE, CLFICHE, KSLINE, STFICHE, CSCARD decides the output, so a GUID present in
        /// several tables is reported from the earliest one. A GUID found nowhere yields a
        /// placeholder with empty GUID and FICHENO and NETTOTAL 0, so the output list keeps the
        /// length and order of the input.
        /// </summary>
        [HttpPost]
        public IHttpActionResult BelgeKontrol()
        {
            IslemSonucu islemSonucu = new IslemSonucu();

            try
            {

                // guidArray is a JSON array of strings; if the field is missing, deserialization
                // throws or yields null and the Select below fails, and either way the catch
                // reports HATA.
                var guidArray = JsonConvert.DeserializeObject<List<string>>(HttpContext.Current.Request.Form["guidArray"]);

                // Sonuc is set to the literal 1 before the per-GUID work; the catch overwrites it
                // with HATA if any lookup fails.
                islemSonucu.Sonuc = 1;

                var result = guidArray.Select(guid =>
                {
                    // These defaults survive only when no table holds the GUID.
                    var belgeKontrol = new BelgeKontrol { GUID = "", NETTOTAL = 0, FICHENO = "" };
                    // Each lookup filters on GUID and takes the first row, so duplicate GUIDs
                    // within one table collapse to whichever row the query returns first.
                    var invoce = new BLL_INVOICE().GetAll(a => a.GUID == guid).FirstOrDefault();
                    var orders = new BLL_ORFICHE().GetAll(a => a.GUID == guid).FirstOrDefault();
                    var clfiche = new BLL_CLFICHE().GetAll(a => a.GUID == guid).FirstOrDefault();
                    var kslines = new BLL_KSLINE().GetAll(a => a.GUID == guid).FirstOrDefault();
                    var stfiche = new BLL_STFICHE().GetAll(a => a.GUID == guid).FirstOrDefault();
                    var cscard = new BLL_CSCARD().GetAll(a => a.GUID == guid).FirstOrDefault();

                    if (invoce != null)
                    {
                        // A null NETTOTAL is reported as 0; the same ?? 0 rule applies to each
                        // amount below.
                        belgeKontrol.NETTOTAL = invoce.NETTOTAL ?? 0;
                        belgeKontrol.FICHENO = invoce.FICHENO;
                        belgeKontrol.GUID = invoce.GUID;
                    }
                    else if (orders != null)
                    {
                        belgeKontrol.NETTOTAL = orders.NETTOTAL ?? 0;
                        belgeKontrol.FICHENO = orders.FICHENO;
                        belgeKontrol.GUID = orders.GUID;
                    }
                    else if (clfiche != null)
                    {
                        // CLFICHE carries separate CREDIT and DEBIT columns: a positive CREDIT
                        // wins, otherwise DEBIT, otherwise 0. For example CREDIT 0 and DEBIT 150
                        // gives 150, while CREDIT 80 and DEBIT 150 gives 80.
                        belgeKontrol.NETTOTAL = clfiche.CREDIT > 0 ? (double)clfiche.CREDIT : (clfiche.DEBIT ?? 0);
                        belgeKontrol.FICHENO = clfiche.FICHENO;
                        belgeKontrol.GUID = clfiche.GUID;
                    }
                    else if (kslines != null)
                    {
                        belgeKontrol.NETTOTAL = kslines.AMOUNT ?? 0;
                        belgeKontrol.FICHENO = kslines.FICHENO;
                        belgeKontrol.GUID = kslines.GUID;
                    }
                    else if (stfiche != null)
                    {
                        belgeKontrol.NETTOTAL = stfiche.NETTOTAL ?? 0;
                        belgeKontrol.FICHENO = stfiche.FICHENO;
                        belgeKontrol.GUID = stfiche.GUID;
                    }
                    else if (cscard != null)
                    {
                        belgeKontrol.NETTOTAL = cscard.AMOUNT ?? 0;
                        // For a CSCARD match the document number is taken from SERINO, since this
                        // branch reads no FICHENO.
                        belgeKontrol.FICHENO = cscard.SERINO;
                        belgeKontrol.GUID = cscard.GUID;
                    }

                    return belgeKontrol;
                }).ToList();

                // The list is materialized by ToList above, inside the try, so a database error
                // during any lookup lands in the catch and not during response serialization.
                islemSonucu.SonucJSON = result;

                return Ok(islemSonucu);

            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                // Unlike most actions, this catch puts the exception in SonucJSON instead of
                // SonucEx.
                islemSonucu.SonucJSON = exMessage;

                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Renders posted HTML to PDF with NReco's HtmlToPdfConverter. size and orientation are
        /// integers cast directly to the library's PageSize and PageOrientation enums; a missing or
        /// empty field leaves each at 0, which selects whatever enum member has value 0. The PDF
        /// bytes go into SonucJSON, which Json.NET serializes as a base64 string.
        /// </summary>
        [HttpPost]
        public IHttpActionResult PdfOlustur()
        {
            IslemSonucu islemSonucu = new IslemSonucu();

            try
            {
                int size = 0;
                int orientation = 0;

                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form["size"]))
                {
                    // A present but non-numeric value makes int.Parse throw, which the catch
                    // reports as HATA.
                    size = int.Parse(HttpContext.Current.Request.Form["size"]);
                }
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form["orientation"]))
                {
                    orientation = int.Parse(HttpContext.Current.Request.Form["orientation"]);
                }

                HtmlToPdfConverter htmlToPdf = new HtmlToPdfConverter();
                // The casts do not validate range, so an integer outside the enum's defined
                // members is passed to the converter unchanged.
                htmlToPdf.Size = (PageSize)size;
                htmlToPdf.Orientation = (PageOrientation)orientation;

                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;
                // GeneratePdf runs synchronously inside the try, so a converter failure becomes
                // HATA with the exception in SonucJSON, as in the catch below.
                islemSonucu.SonucJSON = htmlToPdf.GeneratePdf(HttpContext.Current.Request.Form.Get("html"));

                return Ok(islemSonucu);
            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucJSON = exMessage;

                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// GET action returning whatever BLL_SABIT.Sabitler produces. On success Sonuc is not
        /// assigned and keeps the value IslemSonucu starts with; only the HATA value in the catch
        /// is set explicitly.
        /// </summary>
        [HttpGet]
        public IHttpActionResult Sabitler()
        {
            IslemSonucu islemSonucu = new IslemSonucu();
            try
            {
                var RESULT = new BLL_SABIT().Sabitler();
                islemSonucu.SonucJSON = RESULT;
                return Ok(islemSonucu);
            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;
                return Ok(islemSonucu);
            }
        }


        /// <summary>
        /// Lists log records between tarih1 and tarih2 for one personnel ID, with a search text and
        /// an optional type filter.
        /// </summary>
        [HttpPost]
        public IHttpActionResult LogKayitGetir()
        {
            IslemSonucu islemSonucu = new IslemSonucu();
            try
            {
                // tur falls back to -1 when the field is absent or empty; tarih1, tarih2 and
                // personelID are required, and a missing one makes Parse throw, reported as HATA.
                short tur = -1;
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("tur")))
                {
                    tur = short.Parse(HttpContext.Current.Request.Form.Get("tur"));
                }
                DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                int personelID = int.Parse(HttpContext.Current.Request.Form.Get("personelID"));
                // aranan is passed through unchecked and may be null when the client omits it.
                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;
                islemSonucu.SonucJSON = new BLL_VW_LOG().LogKayitGetir(tarih1, tarih2, personelID, aranan, tur);
                return Ok(islemSonucu);
            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Bulk-inserts client-sent log entries from the log field, a JSON array of MMX_LOG.
        /// </summary>
        [HttpPost]
        public IHttpActionResult LogKaydet()
        {
            IslemSonucu islemSonucu = new IslemSonucu();
            try
            {

                string jsonString = HttpContext.Current.Request.Form.Get("log");

                // A missing or empty field, or an empty array, skips the insert but still answers
                // BASARILI with the fixed success message, so the reply alone does not show that
                // rows were written.
                if (!string.IsNullOrEmpty(jsonString))
                {
                    List<MMX_LOG> logList = JsonConvert.DeserializeObject<List<MMX_LOG>>(jsonString);

                    if (logList.Count > 0)
                    {
                        // All entries of the array go to BLL_LOG in one call.
                        new BLL_LOG().LogKayitEkle(logList);
                    }
                }

                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;
                islemSonucu.SonucMesaji = "Log Kayıtları Eklendi!";

                return Ok(islemSonucu);
            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Main save action for a batch of posted documents. The steps run in a fixed order:
        /// renumber lines per document, split the batch by ORDER_FICHE.M_TYPE, create
        /// production-entry and consumption fiches for qualifying lines, save orders, material
        /// fiches and waybills through the path chosen by LOGO_MODEL, store production orders as
        /// temp documents, then merge the four BelgeKayitSonuc results. Documents whose M_TYPE
        /// matches none of the four groups are dropped without notice. The kontrol flag skips the
        /// production-order fiches and, off the LOGO path, all three REST saves.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SiparisKaydet()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();

                bool kontrol = false;

                // kontrol defaults to false; bool.Parse accepts only true or false text in any
                // letter case, so a value such as 1 throws and ends in the outer catch.
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("kontrol")))
                {
                    kontrol = bool.Parse(HttpContext.Current.Request.Form.Get("kontrol"));
                }

                var eklenecek_siparisler = HttpContext.Current.Request.Form.Get("eklenecek_siparisler");

                // Each element pairs an ORDER_FICHE header with its ORDER_DETAILS lines; a missing
                // field makes deserialization throw, handled by the outer catch.
                var siparisler = JsonConvert.DeserializeObject<List<_ORDERFICHE_WITH_DETAILS>>(eklenecek_siparisler);


                #region Sipariş Kalem Sıralama

                // Renumbers lines so each main line (LINETYPE 0) is followed directly by its
                // components (LINETYPE 1 whose PARENTLNREF equals the main line's STOCKREF).
                // Example: main A with STOCKREF 10, main B with STOCKREF 20, component c2 under 20
                // and c1 under 10 become A=0, c1=1, B=2, c2=3, and the sort puts them in that
                // order. Lines of other LINETYPEs and components with no matching parent keep the
                // LINENO_ they arrived with and sort among the rest by that value.
                foreach (var siparis in siparisler)
                {
                    // The counter restarts at 0 for every document.
                    short sira1 = 0;

                    // Main lines are numbered in the order they appear in ORDER_DETAILS.
                    foreach (var anaUrun in siparis.ORDER_DETAILS.Where(detay => detay.LINETYPE == 0))
                    {
                        anaUrun.LINENO_ = sira1++;

                        // Matching is by the parent's STOCKREF, not its line number, so when two
                        // main lines share a STOCKREF their components are numbered again under
                        // the later one and end up after it.
                        foreach (var bilesenUrun in siparis.ORDER_DETAILS.Where(detay => detay.LINETYPE == 1 && detay.PARENTLNREF == anaUrun.STOCKREF))
                        {
                            bilesenUrun.LINENO_ = sira1++;
                        }

                    }

                    // LINQ OrderBy is stable, so lines with equal LINENO_ keep their incoming
                    // relative order.
                    siparis.ORDER_DETAILS = siparis.ORDER_DETAILS.OrderBy(o => o.LINENO_).ToList();
                }

                #endregion

                // Four groups by M_TYPE: SATIN_ALMA_SIPARISI_FISI, MALZEME_FISI, SATIS_IRSALIYESI
                // and URETIM_EMRI. Each group is saved by a different call below.
                List<_ORDERFICHE_WITH_DETAILS> siparisList = siparisler.Where(a => a.ORDER_FICHE.M_TYPE == (short)FIS_TIPLERI.SATIN_ALMA_SIPARISI_FISI).ToList();
                List<_ORDERFICHE_WITH_DETAILS> stokFisList = siparisler.Where(a => a.ORDER_FICHE.M_TYPE == (short)FIS_TIPLERI.MALZEME_FISI).ToList();
                List<_ORDERFICHE_WITH_DETAILS> irsaliyeList = siparisler.Where(a => a.ORDER_FICHE.M_TYPE == (short)FIS_TIPLERI.SATIS_IRSALIYESI).ToList();
                List<_ORDERFICHE_WITH_DETAILS> uretimEmriList = siparisler.Where(a => a.ORDER_FICHE.M_TYPE == (short)FIS_TIPLERI.URETIM_EMRI).ToList();



                // Accumulators shared by both loops below: serial lines (TRCODE 1, posted with
                // LINETYPE 2) and the rest (LINETYPE 0). Each is replaced by a fresh list right
                // after it is posted, so every source fiche yields at most one fiche of each kind.
                List<VW_001_BOM_LINE> subProductsSerieDurumu = new List<VW_001_BOM_LINE>();

                List<VW_001_BOM_LINE> subProductsListalsDurumu = new List<VW_001_BOM_LINE>();

                // One document number shared by every production-entry and consumption fiche
                // created in this request, formed from a fixed prefix and the first 16 characters
                // of a new GUID string, which include two dashes.
                string belgeNo = "Urteim" + Guid.NewGuid().ToString().Substring(0, 16);

                // Material fiches are processed whatever the value of kontrol.
                if (stokFisList.Count > 0)
                {

                    // Only lines whose SPECODE is exactly TUP and whose PRICE is null, zero or
                    // negative are turned into BOM lines; a TUP line priced 5 is skipped. Each
                    // chosen line is copied into a VW_001_BOM_LINE with AMOUNT, ITEMREF from
                    // STOCKREF, UOMREF, USREF, UINFO1, UINFO2 and SPECODE.
                    foreach (var stokFis in stokFisList)
                    {
                        //Üretim Emri Oluşturması Gereken Ürünlerin Belirlenmesi
                        var emriVerilecekler = stokFis.ORDER_DETAILS.Where(detay => detay.SPECODE == "TUP" && (detay.PRICE ?? 0) <= 0).ToList();
                        //Üretim Emri Oluşturması Gereken Ürünlerin En Temel Ürünlerinin Listelenmesi
                        foreach (var emriVerilecek in emriVerilecekler)
                        {
                            VW_001_BOM_LINE subProduct = new VW_001_BOM_LINE();

                            subProduct.AMOUNT = emriVerilecek.AMOUNT;
                            subProduct.ITEMREF = emriVerilecek.STOCKREF;
                            subProduct.UOMREF = emriVerilecek.UOMREF;
                            subProduct.USREF = emriVerilecek.USREF;
                            subProduct.UINFO1 = emriVerilecek.UINFO1;
                            subProduct.UINFO2 = emriVerilecek.UINFO2;
                            subProduct.BOMLINEEXP = emriVerilecek.LINEEXP;

                            // FORMULA comes from the fiche header's GENEXP3, so every line of one
                            // fiche carries the same value.
                            subProduct.FORMULA = stokFis.ORDER_FICHE.GENEXP3;


                            subProduct.UINFO8 = (emriVerilecek.CLIENTREF == null ? emriVerilecek.CLIENTREF : (double?)emriVerilecek.CLIENTREF);


                            subProduct.SPECODE = emriVerilecek.SPECODE;
                            subProduct.BOMLINEEXP = emriVerilecek.SPECODE2;

                            // TRCODE 1 routes a line to the production-entry list with LINETYPE 2;
                            // every other TRCODE, including null, goes to the consumption list
                            // with LINETYPE 0.
                            if (emriVerilecek.TRCODE == 1)
                            {
                                subProduct.LINETYPE = (short)2;

                                subProductsSerieDurumu.Add(subProduct);

                            }
                            else
                            {
                                subProduct.LINETYPE = (short)0;
                                subProductsListalsDurumu.Add(subProduct);
                            }
                        }

                        // Posting happens once per source fiche, after all its qualifying lines
                        // are collected; a fiche with no qualifying lines posts nothing.
                        if (subProductsSerieDurumu.Count > 0)
                        {
                            // Material fiches get a new fiche number per call: a fresh GUID with
                            // dashes removed, cut to 16 hex characters. Both posting calls receive
                            // DateTime.Now and the shared belgeNo.
                            new BLL_STFICHE().UretimdenGirisFisiEkle(subProductsSerieDurumu, Guid.NewGuid().ToString().Replace("-", "").Substring(0, 16), DateTime.Now, null, 0, null, belgeNo);

                            // Resetting here keeps lines of this fiche out of the next fiche's
                            // posting.
                            subProductsSerieDurumu = new List<VW_001_BOM_LINE>();
                        }

                        if (subProductsListalsDurumu.Count > 0)
                        {
                            // Consumption lines are posted separately from production-entry lines,
                            // with their own freshly generated fiche number.
                            new BLL_STFICHE().SarfFisiEkle(subProductsListalsDurumu, Guid.NewGuid().ToString().Replace("-", "").Substring(0, 16), DateTime.Now, null, 0, null, belgeNo);

                            subProductsListalsDurumu = new List<VW_001_BOM_LINE>();
                        }

                    }

                }
                // Production orders get the same treatment, but only when kontrol is false, and
                // the generated fiches reuse the order's own FICHENO instead of a random number.
                if (uretimEmriList.Count > 0 && !kontrol)
                {
                    // Errors inside this block are caught here: the exception is written to a file
                    // and execution continues to the save step, so the remaining document groups
                    // are still saved.
                    try
                    {
                        // Line selection, field copying and TRCODE routing match the
                        // material-fiche loop above.
                        foreach (var stokFis in uretimEmriList)
                        {
                            //Üretim Emri Oluşturması Gereken Ürünlerin Belirlenmesi
                            var emriVerilecekler = stokFis.ORDER_DETAILS.Where(detay => detay.SPECODE == "TUP" && (detay.PRICE ?? 0) <= 0).ToList();
                            //Üretim Emri Oluşturması Gereken Ürünlerin En Temel Ürünlerinin Listelenmesi
                            foreach (var emriVerilecek in emriVerilecekler)
                            {
                                VW_001_BOM_LINE subProduct = new VW_001_BOM_LINE();

                                subProduct.AMOUNT = emriVerilecek.AMOUNT;
                                subProduct.ITEMREF = emriVerilecek.STOCKREF;
                                subProduct.UOMREF = emriVerilecek.UOMREF;
                                subProduct.USREF = emriVerilecek.USREF;
                                subProduct.UINFO1 = emriVerilecek.UINFO1;
                                subProduct.UINFO2 = emriVerilecek.UINFO2;
                                subProduct.BOMLINEEXP = emriVerilecek.LINEEXP;

                                subProduct.FORMULA = stokFis.ORDER_FICHE.GENEXP3;


                                subProduct.UINFO8 = (emriVerilecek.CLIENTREF == null ? emriVerilecek.CLIENTREF : (double?)emriVerilecek.CLIENTREF);


                                subProduct.SPECODE = emriVerilecek.SPECODE;
                                subProduct.BOMLINEEXP = emriVerilecek.SPECODE2;

                                if (emriVerilecek.TRCODE == 1)
                                {
                                    subProduct.LINETYPE = (short)2;

                                    subProductsSerieDurumu.Add(subProduct);

                                }
                                else
                                {
                                    subProduct.LINETYPE = (short)0;
                                    subProductsListalsDurumu.Add(subProduct);
                                }
                            }

                            if (subProductsSerieDurumu.Count > 0)
                            {
                                // The order's FICHENO is used as the number of the
                                // production-entry fiche; the consumption fiche below gets the
                                // same number.
                                new BLL_STFICHE().UretimdenGirisFisiEkle(subProductsSerieDurumu, stokFis.ORDER_FICHE.FICHENO, DateTime.Now, null, 0, null, belgeNo);

                                subProductsSerieDurumu = new List<VW_001_BOM_LINE>();
                            }

                            if (subProductsListalsDurumu.Count > 0)
                            {
                                new BLL_STFICHE().SarfFisiEkle(subProductsListalsDurumu, stokFis.ORDER_FICHE.FICHENO, DateTime.Now, null, 0, null, belgeNo);

                                subProductsListalsDurumu = new List<VW_001_BOM_LINE>();
                            }
                            
                        }

                    }
                    catch (Exception exMessage)
                    {
                        // The message joins the exception text with the inner exception's text,
                        // when there is one, separated by a dash.
                        string message = exMessage.Message;

                        if (exMessage.InnerException != null)
                        {
                            message = message + " - " + exMessage.InnerException.Message;
                        }


                        // Line number of the top stack frame, read with file information
                        // requested; it is 0 when no debug symbols are available.
                        StackTrace st = new StackTrace(exMessage, true);
                        StackFrame sf = st.GetFrame(0);
                        int line = sf.GetFileLineNumber();


                        IslemSonucu islemSonucu2 = new IslemSonucu();
                        islemSonucu2.Sonuc = (int)ISLEM_SONUCU.HATA;
                        islemSonucu2.SonucMesaji = message + "; Hata Satırı: " + line.ToString();
                        islemSonucu2.SonucJSON = exMessage;

                        // Creates the HataKodlari folder on first use, before the dump is written.
                        string folderPath = @"c:\M320\HataKodlari";
                        DirectoryInfo dInfo = new DirectoryInfo(folderPath);
                        if (!dInfo.Exists)
                        {
                            dInfo.Create();
                        }
                        // The whole exception, including inner exception and stack trace, is
                        // serialized as indented JSON.
                        string jsonException = JsonConvert.SerializeObject(exMessage, Formatting.Indented);
                        // The name is Ex plus a ddMM_HHmm suffix with minute resolution;
                        // FileMode.Create truncates an existing file, so two failures within the
                        // same minute leave only the later dump.
                        FileStream fs = new FileStream("c:\\M320\\HataKodlari\\Ex" + DateTime.Now.ToString("ddMM_HHmm"), FileMode.Create, FileAccess.Write);
                        StreamWriter m_streamWriter = new StreamWriter(fs);
                       m_streamWriter.Write(jsonException);
                        m_streamWriter.Close();
                    }

                }

                // All four results start as empty objects; any branch below that does not run
                // leaves its result in that state for the merge.
                var result = new BelgeKayitSonuc();
                var result2 = new BelgeKayitSonuc();
                var result3 = new BelgeKayitSonuc();
                var result5 = new BelgeKayitSonuc();

                // With SISTEM_ANA_MODEL.LOGO, orders go to the YardimciMetodlar helper, material
                // fiches to BLL_INVOICE.FaturaKaydet and waybills to BLL_STFICHE.IrsaliyeKaydet,
                // which alone receives kontrol. Otherwise the same three lists go to
                // BLL_REST_SERVIS, and only when kontrol is false.
                if (BaseRepository.sistemAyarlari.LOGO_MODEL == (short)SISTEM_ANA_MODEL.LOGO)
                {


                    result = new Araclar.YardimciMetodlar().LG_SiparisKaydet(siparisList);

                    result2 = new BLL_INVOICE().FaturaKaydet(stokFisList);

                    result3 = new BLL_STFICHE().IrsaliyeKaydet(irsaliyeList, kontrol);
                }
                else
                {
                    // kayitKontrol is read only on this path and reaches only the REST order save;
                    // the check is for null, so an empty value still reaches bool.Parse and throws
                    // into the outer catch.
                    bool kayitKontrol = false;

                    if (HttpContext.Current.Request.Form.Get("kayitKontrol") != null)
                    {
                        kayitKontrol = bool.Parse(HttpContext.Current.Request.Form.Get("kayitKontrol"));
                    }

                    // With kontrol true nothing is sent to the REST service, and result, result2
                    // and result3 stay as created above.
                    if (!kontrol)
                    {
                        result = new BLL_REST_SERVIS().SiparisKaydet(siparisList, kayitKontrol);

                        result2 = new BLL_REST_SERVIS().FaturaKaydet(stokFisList);

                        result3 = new BLL_REST_SERVIS().IrsaliyeKaydet(irsaliyeList);
                    }
                }

                try
                {
                    // Production orders are stored as temp documents on every call, regardless of
                    // kontrol and LOGO_MODEL; the surrounding catch rethrows unchanged, so
                    // failures still reach the outer handler.
                    result5 = new BLL_MMX_BELGE_TEMP().TempBelgeKaydet(uretimEmriList);

                    // Null lists in the temp result are replaced by empty ones so the AddRange
                    // calls below can take them.
                    result5.TumKayitlar = result5.TumKayitlar ?? new List<MELVEREX.Entities.ResultObject>();
                    result5.VarOlanKayıtlar = result5.VarOlanKayıtlar ?? new List<int>();
                    result5.EklenenKayitlar = result5.EklenenKayitlar ?? new List<int>();
                    result5.EklenemeyenKayitlar = result5.EklenemeyenKayitlar ?? new List<int>();
                }
                catch (Exception)
                {
                    throw;
                }

                #region Belge Döndürme

                // result's lists serve as the accumulators, so AddRange changes them in place and
                // the sonuc1 object placed in SonucEx also shows the merged lists. Only result5's
                // lists are normalized above; the merge needs result, result2 and result3 to carry
                // non-null lists as well, or it throws into the outer catch.
                var eklenenKayitlar = result.EklenenKayitlar;
                var varOlanKayıtlar = result.VarOlanKayıtlar;
                var eklenemeyenKayitlar = result.EklenemeyenKayitlar;


                var eklenenKayitlar2 = result2.EklenenKayitlar;
                var varOlanKayıtlar2 = result2.VarOlanKayıtlar;
                var eklenemeyenKayitlar2 = result2.EklenemeyenKayitlar;

                var eklenenKayitlar3 = result3.EklenenKayitlar;
                var varOlanKayıtlar3 = result3.VarOlanKayıtlar;
                var eklenemeyenKayitlar3 = result3.EklenemeyenKayitlar;


                var eklenenKayitlar4 = result5.EklenenKayitlar;

                var varOlanKayıtlar4 = result5.VarOlanKayıtlar;

                var eklenemeyenKayitlar4 = result5.EklenemeyenKayitlar;

                // Added IDs are appended in group order: orders, material fiches, waybills, temp
                // production orders.
                eklenenKayitlar.AddRange(eklenenKayitlar2);
                eklenenKayitlar.AddRange(eklenenKayitlar3);
                eklenenKayitlar.AddRange(eklenenKayitlar4);

                varOlanKayıtlar.AddRange(varOlanKayıtlar2);
                varOlanKayıtlar.AddRange(varOlanKayıtlar3);
                varOlanKayıtlar.AddRange(varOlanKayıtlar4);

                eklenemeyenKayitlar.AddRange(eklenemeyenKayitlar2);
                eklenemeyenKayitlar.AddRange(eklenemeyenKayitlar3);
                eklenemeyenKayitlar.AddRange(eklenemeyenKayitlar4);

                // A separate object carries the three merged lists back to the client in
                // SonucJSON2.
                BelgeKayitSonuc belgeKayitSonuc = new BelgeKayitSonuc();

                belgeKayitSonuc.EklenemeyenKayitlar = eklenemeyenKayitlar;

                belgeKayitSonuc.EklenenKayitlar = eklenenKayitlar;

                belgeKayitSonuc.VarOlanKayıtlar = varOlanKayıtlar;

                // Any already-existing record turns the reply into BILGI, with their IDs
                // comma-joined in SonucMesaji, for example [12, 40] gives "12,40"; otherwise
                // BASARILI with an empty message.
                islemSonucu.Sonuc = varOlanKayıtlar.Count > 0 ? (int)ISLEM_SONUCU.BILGI : (int)ISLEM_SONUCU.BASARILI;
                islemSonucu.SonucMesaji = string.Join(",", varOlanKayıtlar);
                // SonucJSON holds the merged added IDs, while SonucEx carries the four raw group
                // results under sonuc1 to sonuc4.
                islemSonucu.SonucJSON = eklenenKayitlar;
                islemSonucu.SonucEx = new
                {
                    sonuc1 = result,
                    sonuc2 = result2,
                    sonuc3 = result3,
                    sonuc4 = result5

                };
                islemSonucu.SonucJSON2 = belgeKayitSonuc;

                #endregion

                return Ok(islemSonucu);

            }
            catch (Exception exMessage)
            {

                // Outer failure handler: builds the message plus inner message and top-frame line
                // number, dumps the serialized exception with the same file naming as above, and
                // answers HATA with the text in SonucMesaji and the exception in SonucJSON.
                string message = exMessage.Message;

                if (exMessage.InnerException != null)
                {
                    message = message + " - " + exMessage.InnerException.Message;
                }


                StackTrace st = new StackTrace(exMessage, true);
                StackFrame sf = st.GetFrame(0);
                int line = sf.GetFileLineNumber();


                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucMesaji = message + "; Hata Satırı: " + line.ToString();
                islemSonucu.SonucJSON = exMessage;

                string folderPath = @"c:\M320\HataKodlari";
                DirectoryInfo dInfo = new DirectoryInfo(folderPath);
                if (!dInfo.Exists)
                {
                    dInfo.Create();
                }
                string jsonException = JsonConvert.SerializeObject(exMessage, Formatting.Indented);
                FileStream fs = new FileStream("c:\\M320\\HataKodlari\\Ex" + DateTime.Now.ToString("ddMM_HHmm"), FileMode.Create, FileAccess.Write);
                StreamWriter m_streamWriter = new StreamWriter(fs);
                m_streamWriter.Write(jsonException);
                m_streamWriter.Close();

                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Saves posted production stock fiches given as _STFICHE_WTIH_DETAILS in
        /// eklenecek_stokfisleri.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UretimFisiKaydet()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();

                var eklenecekStokFisleri = HttpContext.Current.Request.Form.Get("eklenecek_stokfisleri");
                List<_STFICHE_WTIH_DETAILS> stokFisleri = JsonConvert.DeserializeObject<List<_STFICHE_WTIH_DETAILS>>(eklenecekStokFisleri);

                BelgeKayitSonuc belgeKayitSonuc = new BelgeKayitSonuc();

                List<int> eklenenKayitlar = new List<int>();
                List<int> varOlanKayıtlar = new List<int>();

                if (BaseRepository.sistemAyarlari.LOGO_MODEL == (short)SISTEM_ANA_MODEL.LOGO)

                {
                    // On the LOGO path BLL_STFICHE.UretimFisleriEkle reports both added and
                    // existing IDs.
                    belgeKayitSonuc = new BLL_STFICHE().UretimFisleriEkle(stokFisleri);

                    eklenenKayitlar = belgeKayitSonuc.EklenenKayitlar;

                    varOlanKayıtlar = belgeKayitSonuc.VarOlanKayıtlar;

                }
                else
                {
                    // The REST path returns only added IDs, so varOlanKayıtlar stays empty and the
                    // reply is BASARILI.
                    eklenenKayitlar = new BLL_REST_SERVIS().MalzemeFisiKaydet(stokFisleri);
                }

                // BILGI when any fiche already existed, with those IDs comma-joined in the
                // message.
                islemSonucu.Sonuc = varOlanKayıtlar.Count > 0 ? (int)ISLEM_SONUCU.BILGI : (int)ISLEM_SONUCU.BASARILI;
                islemSonucu.SonucMesaji = string.Join(",", varOlanKayıtlar);
                islemSonucu.SonucJSON = eklenenKayitlar;

                return Ok(islemSonucu);
            }
            catch (Exception exMessage)
            {
                string message = exMessage.Message;

                if (exMessage.InnerException != null)
                {
                    message = message + " - " + exMessage.InnerException.Message;
                }


                StackTrace st = new StackTrace(exMessage, true);
                StackFrame sf = st.GetFrame(0);
                int line = sf.GetFileLineNumber();


                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucMesaji = message + "; Hata Satırı: " + line.ToString();
                islemSonucu.SonucJSON = exMessage;

                string folderPath = @"c:\M320\HataKodlari";
                DirectoryInfo dInfo = new DirectoryInfo(folderPath);
                if (!dInfo.Exists)
                {
                    dInfo.Create();
                }
                string jsonException = JsonConvert.SerializeObject(exMessage, Formatting.Indented);
                // Here the file name is Ex with no time suffix, and FileMode.Create truncates it,
                // so each failure replaces the previous dump under that name.
                FileStream fs = new FileStream("c:\\M320\\HataKodlari\\Ex", FileMode.Create, FileAccess.Write);
                StreamWriter m_streamWriter = new StreamWriter(fs);
                m_streamWriter.Write(jsonException);
                m_streamWriter.Close();

                return Ok(islemSonucu);
            }
        }

        #region Talep İşlemleri

        /// <summary>
        /// Updates a single demand line from the talepHareket JSON through BLL_TALEP. Success
        /// carries no payload; failures follow the message, line number and file-dump pattern with
        /// the fixed Ex file name.
        /// </summary>
        [HttpPost]
        public IHttpActionResult TalepHareketGuncelle()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();

                var talepHareket = HttpContext.Current.Request.Form.Get("talepHareket");
                // The whole line entity comes from the client; which of its fields are written is
                // decided inside BLL_TALEP.TalepHareketGuncelle.
                LG_001_01_DEMANDLINE talepHareketi = JsonConvert.DeserializeObject<LG_001_01_DEMANDLINE>(talepHareket);

                new BLL_TALEP().TalepHareketGuncelle(talepHareketi);

                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;

                return Ok(islemSonucu);
            }
            catch (Exception exMessage)
            {
                string message = exMessage.Message;

                if (exMessage.InnerException != null)
                {
                    message = message + " - " + exMessage.InnerException.Message;
                }

                StackTrace st = new StackTrace(exMessage, true);
                StackFrame sf = st.GetFrame(0);
                int line = sf.GetFileLineNumber();


                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucMesaji = message + "; Hata Satırı: " + line.ToString();
                islemSonucu.SonucJSON = exMessage;

                string folderPath = @"c:\M320\HataKodlari";
                DirectoryInfo dInfo = new DirectoryInfo(folderPath);
                if (!dInfo.Exists)
                {
                    dInfo.Create();
                }
                string jsonException = JsonConvert.SerializeObject(exMessage, Formatting.Indented);
                FileStream fs = new FileStream("c:\\M320\\HataKodlari\\Ex", FileMode.Create, FileAccess.Write);
                StreamWriter m_streamWriter = new StreamWriter(fs);
                m_streamWriter.Write(jsonException);
                m_streamWriter.Close();

                return Ok(islemSonucu);
            }
        }


        /// <summary>
        /// Switches the status of demand fiche fisID and returns what BLL_TALEP reports; BASARILI
        /// is preset, so only an exception changes it.
        /// </summary>
        [HttpPost]
        public IHttpActionResult TalepFisDurumDegistir()
        {
            IslemSonucu islemSonucu = new IslemSonucu { Sonuc = (int)ISLEM_SONUCU.BASARILI };

            try
            {
                int fisID = int.Parse(HttpContext.Current.Request.Form.Get("fisID"));

                islemSonucu.SonucJSON = new BLL_TALEP().TalepFisDurumDegistir(fisID);
            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;
            }

            return Ok(islemSonucu);
        }

        /// <summary>
        /// Creates a demand fiche from two JSON fields, the header and its lines, with the same
        /// failure handling and fixed Ex dump file as TalepHareketGuncelle.
        /// </summary>
        [HttpPost]
        public IHttpActionResult TalepFisiOlustur()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();

                var talepFisi = HttpContext.Current.Request.Form.Get("talepFisi");
                var hareketler = HttpContext.Current.Request.Form.Get("talepFisHareketleri");
                LG_001_01_DEMANDFICHE talepFisi2 = JsonConvert.DeserializeObject<LG_001_01_DEMANDFICHE>(talepFisi);
                List<LG_001_01_DEMANDLINE> hareketler2 = JsonConvert.DeserializeObject<List<LG_001_01_DEMANDLINE>>(hareketler);

                // otomatikFisNumarasi stays false unless the client sends a value; a present value
                // must be true or false text for bool.Parse.
                bool otomatikFisNumarasi = false;

                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("otomatikFisNumarasi")))
                {
                    otomatikFisNumarasi = bool.Parse(HttpContext.Current.Request.Form.Get("otomatikFisNumarasi"));
                }

                new BLL_TALEP().TalepFisiOlustur(talepFisi2, hareketler2, otomatikFisNumarasi);

                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;

                return Ok(islemSonucu);
            }
            catch (Exception exMessage)
            {
                string message = exMessage.Message;

                if (exMessage.InnerException != null)
                {
                    message = message + " - " + exMessage.InnerException.Message;
                }

                StackTrace st = new StackTrace(exMessage, true);
                StackFrame sf = st.GetFrame(0);
                int line = sf.GetFileLineNumber();


                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucMesaji = message + "; Hata Satırı: " + line.ToString();
                islemSonucu.SonucJSON = exMessage;

                string folderPath = @"c:\M320\HataKodlari";
                DirectoryInfo dInfo = new DirectoryInfo(folderPath);
                if (!dInfo.Exists)
                {
                    dInfo.Create();
                }
                string jsonException = JsonConvert.SerializeObject(exMessage, Formatting.Indented);
                FileStream fs = new FileStream("c:\\M320\\HataKodlari\\Ex", FileMode.Create, FileAccess.Write);
                StreamWriter m_streamWriter = new StreamWriter(fs);
                m_streamWriter.Write(jsonException);
                m_streamWriter.Close();

                return Ok(islemSonucu);
            }
        }

        #endregion

        #region HAZIR KODLAR

        /// <summary>
        /// GET maintenance action that deletes order headers with no lines and returns their
        /// FICHENO values. It looks up the current user, takes rows of the view where DETAIL_COUNT
        /// is 0 or less and SALESMANREF equals the user's ID, and deletes the LG_001_01_ORFICHE
        /// rows with those LOGICALREFs.
        /// </summary>
        [HttpGet]
        public IHttpActionResult DetayiOlmayanSiparisleriDuzelt()
        {
            #region Detayı olamıyan siparişleri düzeltme
            try
            {
                var kullaniciVeDepoGetir = new BLL_SABIT().KullaniciVeDepoGetir();

                IslemSonucu islemSonucu = new IslemSonucu();
                var model = new A_MODEL(BaseRepository.conStr);
                int kullaniciId = kullaniciVeDepoGetir.Kullanici.ID;
                var hareketiOlmayanSiparisler = new BLL_VW_HAREKETIOLMAYAN_SIPARISLER().GetAll(a => a.DETAIL_COUNT <= 0 && a.SALESMANREF == kullaniciId).ToList();
                // With no matching orders this list is empty, so the Contains filter below matches
                // no row.
                List<int> hareketiOlmayanSiparislerIdList = hareketiOlmayanSiparisler.Select(a => a.LOGICALREF).ToList();

                // EFBatchOperation runs the delete as one set-based statement against the database
                // without loading the entities, so no SaveChanges call is needed.
                EFBatchOperation
                .For(model, model.LG_001_01_ORFICHE)
                .Where(a => hareketiOlmayanSiparislerIdList.Contains(a.LOGICALREF))
                .Delete();


                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;
                // The FICHENO values come from the view rows read before the delete.
                islemSonucu.SonucJSON = hareketiOlmayanSiparisler.Select(a => a.FICHENO).ToList();

                return Ok(islemSonucu);
            }
            catch (Exception exMessage)
            {

                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;

                return Ok(islemSonucu);
            }

            #endregion
        }

        /// <summary>
        /// Adds or updates one temp collection/payment record from the tahsilatOdeme JSON; the BLL
        /// result is discarded here, whereas TahsilatOdemeOnayla returns it.
        /// </summary>
        [HttpPost]
        public IHttpActionResult TempTahsilatOdemeEkleGuncelle()
        {
            IslemSonucu islemSonucu = new IslemSonucu();
            try
            {

                string jsonString = HttpContext.Current.Request.Form["tahsilatOdeme"];
                MMX_001_01_COLLECTION_PAYMENT data = JsonConvert.DeserializeObject<MMX_001_01_COLLECTION_PAYMENT>(jsonString);

                new BLL_MMX_COLLECTION_PAYMENT().TempTahsilatOdemeEkleGuncelle(data);

                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;

                return Ok(islemSonucu);
            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Lists temp offer documents filtered by two JSON arrays: status codes as shorts and
        /// salesman IDs as ints. Both fields are required; a missing one fails deserialization and
        /// reports HATA.
        /// </summary>
        [HttpPost]
        public IHttpActionResult TeklifListesi()
        {
            IslemSonucu islemSonucu = new IslemSonucu();
            try
            {
                var LsObjectStatusList = JsonConvert.DeserializeObject<List<short>>(HttpContext.Current.Request.Form["statusList"]);

                var LsObjectSalesmanIdList = JsonConvert.DeserializeObject<List<int>>(HttpContext.Current.Request.Form["satisElemaniIdsList"]);



                islemSonucu.SonucJSON = new BLL_VW_MMX_BELGE_TEMP().Listele(LsObjectStatusList, LsObjectSalesmanIdList);
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;

                return Ok(islemSonucu);
            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Returns the lines of offer teklifID; the ID is required and parsed inside the try.
        /// </summary>
        [HttpPost]
        public IHttpActionResult TeklifDetayListesiTeklifID()
        {
            IslemSonucu islemSonucu = new IslemSonucu();
            try
            {
                var urlParamteres = HttpContext.Current.Request.Form;
                int teklifID = int.Parse(urlParamteres["teklifID"]);

                islemSonucu.SonucJSON = new BLL_MMX_BELGE_DETAY_TEMP().GetirTeklifID(teklifID);
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;

                return Ok(islemSonucu);
            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Returns the header of offer teklifID through BLL_MMX_BELGE_TEMP.GetirID.
        /// </summary>
        [HttpPost]
        public IHttpActionResult TeklifGetirID()
        {
            IslemSonucu islemSonucu = new IslemSonucu();
            try
            {
                var urlParamteres = HttpContext.Current.Request.Form;
                int teklifID = int.Parse(urlParamteres["teklifID"]);

                islemSonucu.SonucJSON = new BLL_MMX_BELGE_TEMP().GetirID(teklifID);
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;


                return Ok(islemSonucu);
            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Deletes offer teklifID; success carries no payload.
        /// </summary>
        [HttpPost]
        public IHttpActionResult TeklifSil()
        {
            IslemSonucu islemSonucu = new IslemSonucu();
            try
            {
                var urlParamteres = HttpContext.Current.Request.Form;
                int teklifID = int.Parse(urlParamteres["teklifID"]);

                new BLL_MMX_BELGE_TEMP().TeklifSil(teklifID);

                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;


                return Ok(islemSonucu);
            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Sets both status and workflow status of one offer; all three fields are required and
        /// parsed before the call, so a bad one reports HATA without reaching BLL_MMX_BELGE_TEMP.
        /// </summary>
        [HttpPost]
        public IHttpActionResult TeklifDurumGuncelle()
        {
            IslemSonucu islemSonucu = new IslemSonucu();
            try
            {
                var urlParamteres = HttpContext.Current.Request.Form;
                int teklifID = int.Parse(urlParamteres["teklifID"]);
                short status = short.Parse(urlParamteres["status"]);
                short wfStatus = short.Parse(urlParamteres["wfStatus"]);

                new BLL_MMX_BELGE_TEMP().TeklifDurumGuncelle(teklifID, status, wfStatus);

                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;


                return Ok(islemSonucu);
            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Creates warehouse transfer fiches. The batch arrives in eklenecek_siparisler, only
        /// entries with M_TYPE DEPO_TRANSFER_FISI are kept, and the source and target warehouse
        /// numbers are parsed as shorts. The returned ID list goes to SonucJSON.
        /// </summary>
        [HttpPost]
        public IHttpActionResult DepoTransferi()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();

                var eklenecekStokFisleri = HttpContext.Current.Request.Form.Get("eklenecek_siparisler");

                short kaynakDepo = short.Parse(HttpContext.Current.Request.Form.Get("kaynak_depo"));
                short hedefDepo = short.Parse(HttpContext.Current.Request.Form.Get("hedef_depo"));

                List<_ORDERFICHE_WITH_DETAILS> stokFisleri = JsonConvert.DeserializeObject<List<_ORDERFICHE_WITH_DETAILS>>(eklenecekStokFisleri);

                var siparisList = stokFisleri
                                 .Where(a => a.ORDER_FICHE.M_TYPE == (short)FIS_TIPLERI.DEPO_TRANSFER_FISI)
                                 .ToList();

                List<int> sonuc = new List<int>();

                if (BaseRepository.sistemAyarlari.LOGO_MODEL == (short)SISTEM_ANA_MODEL.LOGO)
                {
                    // The LOGO path uses BLL_STFICHE.DepoTransferi; the REST path uses the
                    // MalzemeFisiKaydet overload that takes the fiche type and both warehouses.
                    sonuc = new BLL_STFICHE().DepoTransferi(siparisList, (short)FIS_TIPLERI.DEPO_TRANSFER_FISI, kaynakDepo, hedefDepo);
                }
                else
                {
                    sonuc = new BLL_REST_SERVIS().MalzemeFisiKaydet(siparisList, (short)FIS_TIPLERI.DEPO_TRANSFER_FISI, kaynakDepo, hedefDepo);
                }

                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;
                islemSonucu.SonucMesaji = "İşlem başarılı";
                islemSonucu.SonucJSON = sonuc;

                return Ok(islemSonucu);

            }
            catch (Exception exMessage)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                // Failures here are reported as UYARI, not HATA, and no file is written.
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.UYARI;
                islemSonucu.SonucJSON = exMessage;

                // If building the message itself throws, for instance when the stack trace has no
                // frame and GetFrame(0) returns null, the fixed fallback text is used so the reply
                // is still returned.
                try
                {
                    string message = exMessage.Message;

                    if (exMessage.InnerException != null)
                    {
                        message = message + " - " + exMessage.InnerException.Message;
                    }


                    StackTrace st = new StackTrace(exMessage, true);
                    StackFrame sf = st.GetFrame(0);
                    int line = sf.GetFileLineNumber();


                    islemSonucu.SonucMesaji = message + "; Hata Satırı: " + line.ToString();
                }
                catch (Exception)
                {
                    islemSonucu.SonucMesaji = "Hata dosyası kaydedilemedi!";
                }

                return Ok(islemSonucu);
            }

        }

        /// <summary>
        /// Count fiches: same shape as DepoTransferi, filtering on SAYIM_FISI and calling
        /// BLL_STFICHE.SayimIslemleri or the REST MalzemeFisiKaydet overload with that type and the
        /// warehouse pair. Errors come back as UYARI with message and line number and no file dump.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SayimGirisCikisIslemleri()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();

                string eklenecekStokFisleri = HttpContext.Current.Request.Form.Get("sayim_fisleri");

                short kaynakDepo = short.Parse(HttpContext.Current.Request.Form.Get("kaynak_depo"));

                short hedefDepo = short.Parse(HttpContext.Current.Request.Form.Get("hedef_depo"));

                List<_ORDERFICHE_WITH_DETAILS> stokFisleri = JsonConvert.DeserializeObject<List<_ORDERFICHE_WITH_DETAILS>>(eklenecekStokFisleri);

                // Entries with any other M_TYPE in sayim_fisleri are dropped before saving.
                var siparisList = stokFisleri
                                 .Where(a => a.ORDER_FICHE.M_TYPE == (short)FIS_TIPLERI.SAYIM_FISI)
                                 .ToList();

                List<int> sonuc = new List<int>();

                if (BaseRepository.sistemAyarlari.LOGO_MODEL == (short)SISTEM_ANA_MODEL.LOGO)

                {
                    sonuc = new BLL_STFICHE().SayimIslemleri(siparisList, (short)FIS_TIPLERI.SAYIM_FISI, kaynakDepo, hedefDepo);
                }
                else
                {
                    sonuc = new BLL_REST_SERVIS().MalzemeFisiKaydet(siparisList, (short)FIS_TIPLERI.SAYIM_FISI, kaynakDepo, hedefDepo);
                }

                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;
                islemSonucu.SonucMesaji = "İşlem başarılı";
                islemSonucu.SonucJSON = sonuc;

                return Ok(islemSonucu);
            }
            catch (Exception exMessage)
            {
                string message = exMessage.Message;

                if (exMessage.InnerException != null)
                {
                    message = message + " - " + exMessage.InnerException.Message;
                }


                StackTrace st = new StackTrace(exMessage, true);
                StackFrame sf = st.GetFrame(0);
                int line = sf.GetFileLineNumber();


                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.UYARI;
                islemSonucu.SonucMesaji = message + "; Hata Satırı: " + line.ToString();
                islemSonucu.SonucJSON = exMessage;


                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Returns open invoices of one account. The parameter type is the Parametre nested under
        /// KAPANMAYAN_FATURA, brought in by the using static directive; only CARD_REF is set, from
        /// cari_id.
        /// </summary>
        [HttpPost]
        public IHttpActionResult KapanmayanFaturalar()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                Parametre param = new OBREVIK.SP.Parametre.KAPANMAYAN_FATURA.Parametre();
                var cariID = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));
                param.CARD_REF = cariID;
                var result = new BLL_SP_KAPANMAYAN_FATURALAR().KapanmayanFaturalar(param);

                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;
                islemSonucu.SonucJSON = result;

                return Ok(islemSonucu);
            }
            catch (Exception exMessage)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;

                return Ok(islemSonucu);
            }

        }

        /// <summary>
        /// Paged order list with many filters; skip, take and the other numeric fields are
        /// required, and the date range is cut to whole days.
        /// </summary>
        [HttpPost]
        public IHttpActionResult LogoSiparisListesi()
        {
            IslemSonucu islemSonucu = new IslemSonucu();
            try
            {

                List<int> yetkiliDepoIdArray = new List<int>();
                List<int> clientIdList = new List<int>();

                var kullaniciVeDepoGetir = new BLL_SABIT().KullaniciVeDepoGetir();
                // AUTH_ID is read with .Value, so a user without one throws
                // InvalidOperationException, reported as HATA.
                int authorization = kullaniciVeDepoGetir.Kullanici.AUTH_ID.Value;



                // Parsing, formatting with ToShortDateString and parsing again uses the server
                // culture both ways and drops the time part, so a posted 14:30 becomes 00:00 of
                // the same day.
                DateTime tarih1 = DateTime.Parse(DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1")).ToShortDateString());
                DateTime tarih2 = DateTime.Parse(DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2")).ToShortDateString());
                string aranan = HttpContext.Current.Request.Form.Get("aranan");


                int slsmanRef = int.Parse(HttpContext.Current.Request.Form.Get("slsman_ref"));
                short status = short.Parse(HttpContext.Current.Request.Form.Get("status"));
                string specode = HttpContext.Current.Request.Form.Get("specode");
                int clientRef = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));
                int skip = int.Parse(HttpContext.Current.Request.Form.Get("skip"));
                int take = int.Parse(HttpContext.Current.Request.Form.Get("take"));
                // -1 is passed when yetkiliID is not sent.
                int yetkiliID = -1;

                if (HttpContext.Current.Request.Form.Get("yetkiliID") != null)
                {
                    yetkiliID = int.Parse(HttpContext.Current.Request.Form.Get("yetkiliID"));
                }

                if (HttpContext.Current.Request.Form.Get("yetkiliDepoIdArray") != null)
                {
                    yetkiliDepoIdArray = JsonConvert.DeserializeObject<List<int>>(HttpContext.Current.Request.Form.Get("yetkiliDepoIdArray"));
                }

                // Users whose AUTH_ID is not 1 and who send no warehouse list are limited to the
                // CLIENT_SLSMAN_REF values BLL_MMX_CLIENT returns for their ID; with AUTH_ID 1 or
                // a non-empty yetkiliDepoIdArray, clientIdList stays empty.
                if (authorization != 1 && yetkiliDepoIdArray.Count == 0)
                {
                    var clientBll = new BLL_MMX_CLIENT();

                    var clientList = clientBll.AltKullanicilarlaBirlikteKullaniciListesiMetod(true, kullaniciVeDepoGetir.Kullanici.ID);

                    clientIdList = clientList.Select(a => (int)a.CLIENT_SLSMAN_REF).ToList();
                }



                // Thirteen arguments go to BLL_VW_ORFICHE.Listele in a fixed order, ending with
                // the authorization value, the two ID lists and yetkiliID.
                islemSonucu.SonucJSON = new BLL_VW_ORFICHE().Listele(tarih1, tarih2, aranan, slsmanRef, status, specode, clientRef, skip, take, authorization, clientIdList, yetkiliDepoIdArray, yetkiliID);
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;

                return Ok(islemSonucu);
            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;

                return Ok(islemSonucu);
            }
        }


        #region Stok İşlemleri - Stok Fişi

        /// <summary>
        /// Reads one row of the stock fiche view by LOGICALREF; an unknown ID gives a null
        /// SonucJSON with BASARILI still set.
        /// </summary>
        [HttpPost]
        public IHttpActionResult LogoStokFisGetirID()
        {
            IslemSonucu islemSonucu = new IslemSonucu();

            islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;

            try
            {
                int stokFisID = int.Parse(HttpContext.Current.Request.Form.Get("stok_fis_id"));

                islemSonucu.SonucJSON = new BLL_VW_STFICHE().GetAll(a => a.LOGICALREF == stokFisID).FirstOrDefault();
            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;
            }

            return Ok(islemSonucu);
        }

        /// <summary>
        /// Paged stock fiche list without a try block: a missing or malformed required field
        /// (tarih1, tarih2, slsman_ref, belge_turu, cari_id, skip, take) throws out of the action
        /// instead of returning HATA.
        /// </summary>
        [HttpPost]
        public IHttpActionResult LogoStokFisListesi()
        {
            DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
            DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
            string aranan = HttpContext.Current.Request.Form.Get("aranan");
            int slsmanRef = int.Parse(HttpContext.Current.Request.Form.Get("slsman_ref"));
            short belgeTuru = short.Parse(HttpContext.Current.Request.Form.Get("belge_turu"));
            short? billed = null;
            // The ?? "0" default applies only when the field is absent; an empty value still
            // reaches short.Parse and throws.
            short? maliyetlendirmeFisleri = short.Parse(HttpContext.Current.Request.Form.Get("maliyetlendirmeFisleri") ?? "0");

            string specode = HttpContext.Current.Request.Form.Get("specode");
            int clientRef = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));
            int skip = int.Parse(HttpContext.Current.Request.Form.Get("skip"));
            int take = int.Parse(HttpContext.Current.Request.Form.Get("take"));
            // kaynakDepo is -1 unless a non-empty value is sent; billed stays null unless the
            // field is present.
            short kaynakDepo = -1;

            List<int> yetkiliDepoIdArray = new List<int>();

            if (HttpContext.Current.Request.Form.Get("yetkiliDepoIdArray") != null)
            {
                yetkiliDepoIdArray = JsonConvert.DeserializeObject<List<int>>(HttpContext.Current.Request.Form.Get("yetkiliDepoIdArray"));
            }

            // trCodeArray and yetkiliDepoIdArray default to empty lists when the fields are
            // absent.
            List<short> trCodeArray = new List<short>();

            if (HttpContext.Current.Request.Form.Get("trCodeArray") != null)
            {
                trCodeArray = JsonConvert.DeserializeObject<List<short>>(HttpContext.Current.Request.Form.Get("trCodeArray"));
            }

            if (HttpContext.Current.Request.Form.Get("billed") != null)
            {
                billed = short.Parse(HttpContext.Current.Request.Form.Get("billed"));
            }

            if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("kaynakDepo")))
            {
                kaynakDepo = short.Parse(HttpContext.Current.Request.Form.Get("kaynakDepo"));
            }

            // The literal -1 after kaynakDepo is passed as-is to Listele for that parameter.
            IslemSonucu islemSonucu = new IslemSonucu
            {
                SonucJSON = new BLL_VW_STFICHE().Listele(tarih1, tarih2, aranan, slsmanRef,
                                                        belgeTuru, specode, trCodeArray,
                                                        clientRef, skip, take, maliyetlendirmeFisleri,
                                                         kaynakDepo, -1,billed, yetkiliDepoIdArray),
                Sonuc = (int)ISLEM_SONUCU.BASARILI
            };

            return Ok(islemSonucu);
        }

        /// <summary>
        /// Converts a waybill given by stok_fis_id into an invoice, passing three description
        /// fields that may be null. There is no try block, so a failure in IrsaliyedenDonustur
        /// escapes the action; on return SonucJSON is the string "1".
        /// </summary>
        [HttpPost]
        public IHttpActionResult LogoIrsaliyedenFaturayaDonustur()
        {
            int ficheRef = int.Parse(HttpContext.Current.Request.Form.Get("stok_fis_id"));
            string aciklama4 = HttpContext.Current.Request.Form.Get("aciklama4");
            string aciklama5 = HttpContext.Current.Request.Form.Get("aciklama5");
            string aciklama6 = HttpContext.Current.Request.Form.Get("aciklama6");

            new BLL_INVOICE().IrsaliyedenDonustur(ficheRef, aciklama4, aciklama5, aciklama6);

            IslemSonucu islemSonucu = new IslemSonucu
            {
                SonucJSON = "1",
                Sonuc = (int)ISLEM_SONUCU.BASARILI


            };


            return Ok(islemSonucu);
        }

        [HttpPost]
        public IHttpActionResult LogoStokFisHareketleri()
        {
            // Returns the lines of one stock fiche through the same call BelgeVeDetaylariGetirID
            // uses for waybills, with the empty string second argument.
            int stokFisID = int.Parse(HttpContext.Current.Request.Form.Get("stok_fis_id"));
            string firmaDonemBilgi = "";
            if (HttpContext.Current.Request.Form.Get("firmaDonemBilgi") != null)
            {
                firmaDonemBilgi = HttpContext.Current.Request.Form.Get("firmaDonemBilgi");
            }

            IslemSonucu islemSonucu = new IslemSonucu
            {
                SonucJSON = new BLL_VW_STLINE().GetirStokFisID(stokFisID, ""),
                Sonuc = (int)ISLEM_SONUCU.BASARILI,
            };

            return Ok(islemSonucu);
        }

        /// <summary>
        /// Returns the stock fiche lines prepared for controlled approval, keyed by stok_fis_id; no
        /// try block.
        /// </summary>
        [HttpPost]
        public IHttpActionResult KontrolluOnayStokFisHareketleri()
        {
            int stokFisID = int.Parse(HttpContext.Current.Request.Form.Get("stok_fis_id"));

            IslemSonucu islemSonucu = new IslemSonucu
            {
                SonucJSON = new BLL_VW_STLINE().KontrolluOnayStokFisHareketleriGetirStokFisID(stokFisID),
                Sonuc = (int)ISLEM_SONUCU.BASARILI,
            };

            return Ok(islemSonucu);
        }

        #endregion

        #region Stok İşlemleri - Sipariş

        /// <summary>
        /// Reads an order header by LOGICALREF from the table through BLL_ORFICHE rather than the
        /// view; a miss gives null with BASARILI.
        /// </summary>
        [HttpPost]
        public IHttpActionResult LogoSiparisGetirByID()
        {
            int logicalref = int.Parse(HttpContext.Current.Request.Form.Get("logicalref"));

            IslemSonucu islemSonucu = new IslemSonucu
            {
                SonucJSON = new BLL_ORFICHE().GetAll(a => a.LOGICALREF == logicalref).FirstOrDefault(),
                Sonuc = (int)ISLEM_SONUCU.BASARILI,
            };

            return Ok(islemSonucu);
        }

        /// <summary>
        /// Passes the order ID and the genexp4 and genexp5 fields to BLL_ORFICHE.SiparisKontrol and
        /// returns its result; either text may be null.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SiparisKontrol()
        {
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                int logicalref = int.Parse(HttpContext.Current.Request.Form.Get("logicalref"));

                string genexp4 = HttpContext.Current.Request.Form.Get("genexp4");
                string genexp5 = HttpContext.Current.Request.Form.Get("genexp5");

                islemSonucu.SonucJSON = new BLL_ORFICHE().SiparisKontrol(logicalref, genexp4, genexp5);
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = ex;

                return Ok(islemSonucu);
            }

        }

        /// <summary>
        /// Marks a waybill as delivered with the teslimEdilen text; the file name arrives under the
        /// genexp6 field. No try block, so failures escape the action.
        /// </summary>
        [HttpPost]
        public IHttpActionResult IrsaliyeTeslimEt()
        {
            int logicalref = int.Parse(HttpContext.Current.Request.Form.Get("logicalref"));

            string teslimEdilen = HttpContext.Current.Request.Form.Get("teslimEdilen");

            string dosyaAdi = HttpContext.Current.Request.Form.Get("genexp6");

            IslemSonucu islemSonucu = new IslemSonucu
            {
                SonucJSON = new BLL_STFICHE().TeslimEt(logicalref, teslimEdilen, dosyaAdi),
                Sonuc = (int)ISLEM_SONUCU.BASARILI,
            };

            return Ok(islemSonucu);
        }

        /// <summary>
        /// Applies a control step to stock fiche logicalref. islemTuru and kalemAktarimiYapilacak
        /// are required ints; the seven text fields may be null.
        /// </summary>
        [HttpPost]
        public IHttpActionResult StokFisKontrol()
        {
            try
            {
                int logicalref = int.Parse(HttpContext.Current.Request.Form.Get("logicalref"));

                int islemTuru = int.Parse(HttpContext.Current.Request.Form.Get("islemTuru"));
                string specode = HttpContext.Current.Request.Form.Get("specode");
                string docode = HttpContext.Current.Request.Form.Get("docode");
                string aciklama = HttpContext.Current.Request.Form.Get("aciklama");
                string aciklama2 = HttpContext.Current.Request.Form.Get("aciklama2");
                string aciklama3 = HttpContext.Current.Request.Form.Get("aciklama3");
                string aciklama4 = HttpContext.Current.Request.Form.Get("aciklama4");
                string aciklama5 = HttpContext.Current.Request.Form.Get("aciklama5");
                string aciklama6 = HttpContext.Current.Request.Form.Get("aciklama6");
                int kalemAktarimiYapilacak = int.Parse(HttpContext.Current.Request.Form.Get("kalemAktarimiYapilacak"));

                // Argument order differs from the reading order: kalemAktarimiYapilacak goes
                // sixth, between aciklama and aciklama2.
                new BLL_STFICHE().StokFisKontrol(logicalref, islemTuru, specode, docode, aciklama, kalemAktarimiYapilacak, aciklama2, aciklama3, aciklama4, aciklama5, aciklama6);

                IslemSonucu islemSonucu = new IslemSonucu
                {
                    SonucJSON = "1",
                    Sonuc = (int)ISLEM_SONUCU.BASARILI,
                };

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                return Ok(new IslemSonucu { Sonuc = (int)ISLEM_SONUCU.HATA, SonucEx = ex });
            }


        }

        /// <summary>
        /// Updates an existing order's status and special code, pushes the status onto all its
        /// lines, then records an approval row. The approval step runs even when LOGICALREF is -1
        /// and the update is skipped, and its failures are absorbed, so they never change the
        /// BASARILI reply.
        /// </summary>
        [HttpPost]
        public IHttpActionResult LogoSiparisEkleGuncelle()
        {
            try
            {
                var KullaniciVeDepoGetir = new BLL_SABIT().KullaniciVeDepoGetir();

                IslemSonucu islemSonucu = new IslemSonucu();
                string siparisJson = HttpContext.Current.Request.Form.Get("logo_siparis_json");
                // The rejection or approval note defaults to an empty string when not sent.
                string onayret_aciklama = "";
                if (HttpContext.Current.Request.Form.Get("onay_ret_aciklama") != null)
                {
                    onayret_aciklama = HttpContext.Current.Request.Form.Get("onay_ret_aciklama");
                }

                LG_001_01_ORFICHE siparis = JsonConvert.DeserializeObject<LG_001_01_ORFICHE>(siparisJson);





                // -1 marks a header with no stored row; for any other ID the row must exist, or
                // orfiche is null and the next assignment throws, reported as HATA.
                if (siparis.LOGICALREF != -1)
                {
                    var siparisID = siparis.LOGICALREF;

                    var model = new A_MODEL(BaseRepository.conStr);

                    var orfiche = model.LG_001_01_ORFICHE.Where(a => a.LOGICALREF == siparisID).FirstOrDefault();

                    // Only STATUS and SPECODE are copied from the posted header; its other fields
                    // are ignored.
                    orfiche.STATUS = siparis.STATUS;
                    orfiche.SPECODE = siparis.SPECODE;

                    new BLL_ORFICHE().Update(orfiche);

                    // Lines are loaded through BLL_ORFLINE, then written back through the local
                    // context's batch update.
                    var orfline = new BLL_ORFLINE().GetAll(a => a.ORDFICHEREF == siparisID).ToList();

                    foreach (var item in orfline)
                    {
                        item.STATUS = siparis.STATUS;
                    }

                    // UpdateAll with ColumnsToUpdate(STATUS) writes only the STATUS column for
                    // every listed line.
                    EFBatchOperation.For(model, model.LG_001_01_ORFLINE)
                        .UpdateAll(orfline, (x) => x.ColumnsToUpdate(c => c.STATUS));
                }

                #region Siparişte Son durumu girenleri onaylatma tablosuna ekleme

                try
                {
                    // The reference is turned to text and parsed as a short before widening to
                    // int, so null becomes 0 and a value above 32767 throws, which the empty catch
                    // below absorbs.
                    int salesmanRef = short.Parse(KullaniciVeDepoGetir.Kullanici.CLIENT_SLSMAN_REF != null ? KullaniciVeDepoGetir.Kullanici.CLIENT_SLSMAN_REF.ToString() : "0");

                    short onay;

                    // Maps order status to the approval code: ONAYLANDI gives 2, SEVKEDILMIYOR
                    // gives 0, any other status gives 1.
                    switch (siparis.STATUS)
                    {
                        case (short)SIPARIS_DURUMLARI.ONAYLANDI:
                            onay = 2;
                            break;
                        case (short)SIPARIS_DURUMLARI.SEVKEDILMIYOR:
                            onay = 0;
                            break;
                        default:
                            onay = 1;
                            break;
                    }

                    // The row is keyed by document type SIPARIS and the posted LOGICALREF, so a
                    // header sent with -1 is recorded under -1.
                    new BLL_MMX_CLIENT_YETKILI_ONAY().Ekle(TEMP_BELGE_TURU.SIPARIS,
                                                           siparis.LOGICALREF, (short)CLIENT_YETKILI.YETKILI,
                                                           salesmanRef,
                                                           onay,
                                                           onayret_aciklama);
                }
                catch (Exception)
                {
                }

                #endregion

                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;

                return Ok(islemSonucu);


            }
            catch (Exception exMessage)
            {
                IslemSonucu islemSonucu = new IslemSonucu();

                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;

                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Sets the status of the first order whose FICHENO matches fis_no. An unknown number
        /// changes nothing and still answers BASARILI; durum_id is required and parsed before the
        /// lookup.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SiparisDurumDegistirByFisNo()
        {
            try
            {

                string fisNo = HttpContext.Current.Request.Form.Get("fis_no");
                short durumId = short.Parse(HttpContext.Current.Request.Form.Get("durum_id"));

                var siparis = new BLL_ORFICHE().GetAll(a => a.FICHENO == fisNo).FirstOrDefault();

                if (siparis != null)
                {
                    siparis.STATUS = durumId;
                    new BLL_ORFICHE().Update(siparis);
                }


                IslemSonucu islemSonucu = new IslemSonucu();

                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;

                return Ok(islemSonucu);
            }
            catch (Exception exMessage)
            {
                IslemSonucu islemSonucu = new IslemSonucu();

                islemSonucu.SonucEx = exMessage;
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Returns the lines of one order. With firmaDonemBilgi empty or absent the default view
        /// class is used; otherwise the value is spliced into the view name
        /// VW_&lt;value&gt;_ORFLINE and queried with raw SQL through the controller's model field.
        /// </summary>
        [HttpPost]
        public IHttpActionResult LogoSiparisDetaylari()
        {
            IslemSonucu islemSonucu = new IslemSonucu();


            try
            {
                int logicalref = int.Parse(HttpContext.Current.Request.Form.Get("orfiche_ref"));
                string firmaDonemBilgi = HttpContext.Current.Request.Form.Get("firmaDonemBilgi");

                if (!string.IsNullOrEmpty(firmaDonemBilgi))
                {
                    // Only letters, digits and underscores are accepted, so the value can form
                    // nothing but a single identifier inside the view name; anything else throws
                    // ArgumentException and becomes HATA.
                    if (!Regex.IsMatch(firmaDonemBilgi, "^[A-Za-z0-9_]+$"))
                    {
                        throw new ArgumentException("Geçersiz firma dönem bilgisi.");
                    }

                    // logicalref is an int, so its text part of the query is digits with an
                    // optional minus sign. SqlQuery maps result columns onto VW_001_01_ORFLINE
                    // properties by name, so the chosen view must expose matching columns.
                    islemSonucu.SonucJSON = model.Database.SqlQuery<VW_001_01_ORFLINE>("select * from VW_" + firmaDonemBilgi + "_ORFLINE where ORDFICHEREF=" + logicalref.ToString()).ToList();
                }
                else
                {
                    islemSonucu.SonucJSON = new BLL_VW_ORFLINE().DetaylarGetirBelgeId(logicalref);
                }

                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;


                return Ok(islemSonucu);
            }
            catch (Exception exMessage)
            {
                islemSonucu.SonucEx = exMessage;
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Returns the detailed line view of one order keyed by orfiche_ref; no try block.
        /// </summary>
        [HttpPost]
        public IHttpActionResult LogoSiparisDetaylariDetayli()
        {
            int orfiche_ref = int.Parse(HttpContext.Current.Request.Form.Get("orfiche_ref"));


            IslemSonucu islemSonucu = new IslemSonucu
            {
                SonucJSON = new BLL_VW_LOGO_SIPARIS_DETAYLARI_DETAYLI().GetirSiparisID(orfiche_ref),
                Sonuc = (int)ISLEM_SONUCU.BASARILI,
            };

            return Ok(islemSonucu);
        }

        /// <summary>
        /// Lists approved orders due for shipment in a date range. Optional filters fall back to
        /// salesmanRef 0, ambar -1 and minSatirAdet and maxSatirAdet 0 when absent, and specode may
        /// be null. No try block.
        /// </summary>
        [HttpPost]
        public IHttpActionResult LogoOnayliSevkedilecekSiparisDetaylariDetayli()
        {
            DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
            DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
            int salesmanRef = 0;

            if (HttpContext.Current.Request.Form.Get("salesmanRef") != null)
                salesmanRef = int.Parse(HttpContext.Current.Request.Form.Get("salesmanRef"));

            short ambar = -1;

            if (HttpContext.Current.Request.Form.Get("ambar") != null)
                ambar = short.Parse(HttpContext.Current.Request.Form.Get("ambar"));

            string specode = HttpContext.Current.Request.Form.Get("specode");
            int minSatirAdet = 0;
            int maxSatirAdet = 0;

            if (HttpContext.Current.Request.Form.Get("minSatirAdet") != null)
                minSatirAdet = int.Parse(HttpContext.Current.Request.Form.Get("minSatirAdet"));

            if (HttpContext.Current.Request.Form.Get("maxSatirAdet") != null)
                maxSatirAdet = int.Parse(HttpContext.Current.Request.Form.Get("maxSatirAdet"));


            IslemSonucu islemSonucu = new IslemSonucu
            {
                SonucJSON = new BLL_VW_ONAYLI_SEVKEDILECEK_SIPARISLER().OnayliSevkecilecekSiparisler(tarih1, tarih2, salesmanRef, ambar, specode, minSatirAdet, maxSatirAdet),
                Sonuc = (int)ISLEM_SONUCU.BASARILI
            };

            return Ok(islemSonucu);
        }

        #endregion

        #region Stok Durum Raporu / Satış Durum Raporu

        /// <summary>
        /// Runs the same query with the same parameters and defaults as
        /// LogoOnayliSevkedilecekSiparisDetaylariDetayli, exposed under a second action name.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SevkedilmemisSiparisler()
        {
            DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
            DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
            int salesmanRef = 0;

            if (HttpContext.Current.Request.Form.Get("salesmanRef") != null)
                salesmanRef = int.Parse(HttpContext.Current.Request.Form.Get("salesmanRef"));

            short ambar = -1;

            if (HttpContext.Current.Request.Form.Get("ambar") != null)
                ambar = short.Parse(HttpContext.Current.Request.Form.Get("ambar"));

            string specode = HttpContext.Current.Request.Form.Get("specode");
            int minSatirAdet = 0;
            int maxSatirAdet = 0;

            if (HttpContext.Current.Request.Form.Get("minSatirAdet") != null)
                minSatirAdet = int.Parse(HttpContext.Current.Request.Form.Get("minSatirAdet"));

            if (HttpContext.Current.Request.Form.Get("maxSatirAdet") != null)
                maxSatirAdet = int.Parse(HttpContext.Current.Request.Form.Get("maxSatirAdet"));


            IslemSonucu islemSonucu = new IslemSonucu
            {
                SonucJSON = new BLL_VW_ONAYLI_SEVKEDILECEK_SIPARISLER().OnayliSevkecilecekSiparisler(tarih1, tarih2, salesmanRef, ambar, specode, minSatirAdet, maxSatirAdet),
                Sonuc = (int)ISLEM_SONUCU.BASARILI
            };

            return Ok(islemSonucu);

        }

        #endregion

        #region Üretim Fişi

        /// <summary>
        /// Builds a production fiche for order master_ref through BLL_BOMASTER.UretimFisiOlustur,
        /// passing quantity, date, document number, optional manual BOM lines, direction flag,
        /// warehouses and the altUretim flag.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UretimFisiOlustur()
        {
            try
            {
                short? kaynakDepo = null;
                short? hedefDepo = null;

                // miktar uses Turkish number format, so "12,5" parses as 12.5 while "12.5" does
                // not parse as twelve and a half.
                double miktar = double.Parse(HttpContext.Current.Request.Form.Get("miktar"), System.Globalization.CultureInfo.GetCultureInfo("tr-TR"));

                int orderRef = int.Parse(HttpContext.Current.Request.Form.Get("master_ref"));
                DateTime tarih = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih"));
                // The added hour applies to whatever time DateTime.Parse produced; a date-only
                // value becomes 01:00 of that day.
                tarih = tarih.AddHours(1);

                string belgeNo = HttpContext.Current.Request.Form.Get("belge_no");
                // tersIslem is true only for the exact text "1"; any other value, or none, gives
                // false.
                bool tersIslem = HttpContext.Current.Request.Form.Get("tersIslem") == "1" ? true : false;

                List<VW_001_BOM_LINE> manuelUretimDetaylari = new List<VW_001_BOM_LINE>();

                // When sent, manuel_uretim_detaylari replaces the empty list with client-supplied
                // BOM lines.
                if (HttpContext.Current.Request.Form.Get("manuel_uretim_detaylari") != null)
                {
                    manuelUretimDetaylari = JsonConvert.DeserializeObject<List<VW_001_BOM_LINE>>(HttpContext.Current.Request.Form.Get("manuel_uretim_detaylari"));
                }

                if (HttpContext.Current.Request.Form.Get("kaynakDepo") != null)
                {
                    kaynakDepo = short.Parse(HttpContext.Current.Request.Form.Get("kaynakDepo"));
                }

                // The form key is HedefDepo with a capital H, unlike kaynakDepo; both stay null
                // when absent.
                if (HttpContext.Current.Request.Form.Get("HedefDepo") != null)
                {
                    hedefDepo = short.Parse(HttpContext.Current.Request.Form.Get("HedefDepo"));
                }

                // altUretim defaults to true, so the flag must be sent explicitly as false to turn
                // it off.
                bool altUretim = true;

                if (HttpContext.Current.Request.Form.Get("altUretim") != null)
                {
                    altUretim = bool.Parse(HttpContext.Current.Request.Form.Get("altUretim"));
                }

                IslemSonucu islemSonucu = new IslemSonucu
                {
                    Sonuc = (int)ISLEM_SONUCU.BASARILI,
                    SonucJSON = new BLL_BOMASTER().UretimFisiOlustur(orderRef, miktar, tarih, belgeNo, manuelUretimDetaylari, tersIslem, kaynakDepo, hedefDepo, altUretim)
                };

                return Ok(islemSonucu);
            }
            catch (Exception exMessage)
            {
                // Failures put the exception in SonucJSON with HATA.
                IslemSonucu islemSonucu = new IslemSonucu
                {
                    Sonuc = (int)ISLEM_SONUCU.HATA,
                    SonucJSON = exMessage
                };

                return Ok(islemSonucu);
            }
        }

        #endregion
        #region FİŞ No İşlemleri

        /// <summary>
        /// Returns the first order whose FICHENO equals fis_no, or null with BASARILI when none
        /// matches.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SiparisGetirByFisNo()
        {
            try
            {
                string fisNo = HttpContext.Current.Request.Form.Get("fis_no");

                var siparis = new BLL_ORFICHE().GetAll(a => a.FICHENO == fisNo).FirstOrDefault();

                IslemSonucu islemSonucu = new IslemSonucu();

                islemSonucu.SonucJSON = siparis;
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;

                return Ok(islemSonucu);
            }
            catch (Exception exMessage)
            {
                IslemSonucu islemSonucu = new IslemSonucu();

                islemSonucu.SonucEx = exMessage;
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Generates a document number for mType and trCode through BLL_L_LDOCNUM using user
        /// settings from the kullaniciOzellik JSON.
        /// </summary>
        [HttpPost]
        public IHttpActionResult fisNumarasiGetir()
        {
            try
            {

                short mType = 0;
                short trCode = 0;
                short accepteInv = -1;



                mType = short.Parse(HttpContext.Current.Request.Form.Get("mType"));
                trCode = short.Parse(HttpContext.Current.Request.Form.Get("trCode"));
                // short.TryParse writes 0 to its out argument when parsing fails, so a missing or
                // invalid accepteInv becomes 0, not the -1 it was initialised with.
                short.TryParse(HttpContext.Current.Request.Form.Get("accepteInv"), out accepteInv);

                KullaniciOzellikEntity ozellik = JsonConvert.DeserializeObject<KullaniciOzellikEntity>(HttpContext.Current.Request.Form.Get("kullaniciOzellik"));


                IslemSonucu islemSonucu = new IslemSonucu();

                islemSonucu.SonucJSON = new BLL_L_LDOCNUM().FisNoOlustur(mType, trCode, accepteInv, ozellik);
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;

                return Ok(islemSonucu);
            }
            catch (Exception exMessage)
            {
                IslemSonucu islemSonucu = new IslemSonucu();

                islemSonucu.SonucEx = exMessage;
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Creates a waybill from production fiches: the ID list fetches both the lines and the
        /// fiche data, and cariId selects the account. A false result from UretimdenIrsaliyeOlustur
        /// is reported as UYARI, true as BASARILI.
        /// </summary>
        [HttpPost]
        public IHttpActionResult uretimdenBelgeOlustur()
        {
            try
            {
                List<int> idList = JsonConvert.DeserializeObject<List<int>>(HttpContext.Current.Request.Form.Get("uretimIdList"));
                int cariId = int.Parse(HttpContext.Current.Request.Form.Get("cariId"));

                var uretimSatirlari = new BLL_STLINE().uretimSatirlariGetir(idList);
                var uretimFisi = new BLL_STFICHE().uretimFisiGetir(idList);
                bool isTrue = new BLL_STFICHE().UretimdenIrsaliyeOlustur(uretimSatirlari, uretimFisi, cariId);

                IslemSonucu islemSonucu = new IslemSonucu
                {
                    Sonuc = isTrue == true ? (int)ISLEM_SONUCU.BASARILI : (int)ISLEM_SONUCU.UYARI,
                };

                return Ok(islemSonucu);
            }
            catch (Exception exMessage)
            {
                IslemSonucu islemSonucu = new IslemSonucu();

                islemSonucu.SonucEx = exMessage;
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                return Ok(islemSonucu);
            }
        }
        #endregion


        #region Cari Bakiye İşlemleri

        /// <summary>
        /// Cheque and note movements of one account, read directly from VW_001_01_CS_360 filtered
        /// by CLCARDREF.
        /// </summary>
        [HttpPost]
        public IHttpActionResult MusteriCekSenetHareketleri360()
        {
            try
            {
                int cariID = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));

                var model = new A_MODEL(BaseRepository.conStr);

                IslemSonucu islemSonucu = new IslemSonucu();
                islemSonucu.SonucJSON = model.VW_001_01_CS_360.Where(a => a.CLCARDREF == cariID).ToList();
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();

                islemSonucu.SonucEx = ex;
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                return Ok(ex);
            }
        }

        /// <summary>
        /// Waybills not yet invoiced for one account, read directly from the view filtered by
        /// CLIENTREF.
        /// </summary>
        [HttpPost]
        public IHttpActionResult FaturalanmamisIrsaliyeler()
        {
            try
            {
                int cariID = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));

                var model = new A_MODEL(BaseRepository.conStr);

                IslemSonucu islemSonucu = new IslemSonucu();

                islemSonucu.SonucJSON = (model.VW_001_01_FATURALANMAMIS_IRSALIYELER.Where(a => a.CLIENTREF == cariID).ToList());
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();

                islemSonucu.SonucEx = ex;
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                return Ok(ex);
            }
        }

        /// <summary>
        /// Unshipped order lines of one account, returned by
        /// BLL_VW_ORFLINE.SevkedilmemisSiparisler.
        /// </summary>
        [HttpPost]
        public IHttpActionResult BekleyenSiparisler()
        {
            try
            {
                int cariID = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));

                var model = new A_MODEL(BaseRepository.conStr);

                IslemSonucu islemSonucu = new IslemSonucu();



                islemSonucu.SonucJSON = new BLL_VW_ORFLINE().SevkedilmemisSiparisler(cariID);
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();

                islemSonucu.SonucEx = ex;
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                return Ok(ex);
            }
        }

        #endregion

        #region Logo Fatura'dan (Müstahsil) Üretim Fişi Maliyetlendirme

        /// <summary>
        /// Runs date-range costing of production fiches inside BLL_STFICHE; success returns only
        /// the status.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UretimMaliyetlendirme()
        {
            try
            {
                DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));


                IslemSonucu islemSonucu = new IslemSonucu();



                new BLL_STFICHE().UretimMaliyetlendirme(tarih1, tarih2);

                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;

                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                IslemSonucu islemSonucu = new IslemSonucu();

                islemSonucu.SonucEx = ex;
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                return Ok(ex);
            }
        }

        #endregion

        #region Logo Depo Transferi Onay'dan Depo Transferi Girişi Oluşturma

        /// <summary>
        /// Approves a warehouse transfer fiche given by stficheRef. BASARILI is set before the
        /// call, and the catch replaces it if parsing or approval throws.
        /// </summary>
        [HttpPost]
        public IHttpActionResult DepoTransferFisiOnayla()
        {
            IslemSonucu islemSonucu = new IslemSonucu();
            try
            {
                int stficheRef = int.Parse(HttpContext.Current.Request.Form.Get("stficheRef"));
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;


                new BLL_STFICHE().DepoTransferiOnaylama(stficheRef);

                return Ok(islemSonucu);
            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;
                return Ok(islemSonucu);
            }
        }

        #endregion

        #region Logo Tahsilat Ödeme Onayı'dan Tahsilat Ödeme Yaz Tetikleme


        #region Tahsilat Ödeme

        /// <summary>
        /// Same BLL call as TempTahsilatOdemeEkleGuncelle, but the payload field is
        /// tahsilatOdemeJson and the BLL result is returned in SonucJSON.
        /// </summary>
        [HttpPost]
        public IHttpActionResult TahsilatOdemeOnayla()
        {
            IslemSonucu islemSonucu = new IslemSonucu();

            try
            {
                string jsonString = HttpContext.Current.Request.Form.Get("tahsilatOdemeJson");

                MMX_001_01_COLLECTION_PAYMENT data = JsonConvert.DeserializeObject<MMX_001_01_COLLECTION_PAYMENT>(jsonString);

                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;

                islemSonucu.SonucJSON = new BLL_MMX_COLLECTION_PAYMENT().TempTahsilatOdemeEkleGuncelle(data);


                return Ok(islemSonucu);
            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Lists temp collection/payment records; cpType, mType and status are required ints, so
        /// the zero initialisations are either overwritten or Parse throws into the catch.
        /// </summary>
        [HttpPost]
        public IHttpActionResult TempTahsilatOdemeListesi()
        {
            IslemSonucu islemSonucu = new IslemSonucu();

            try
            {
                int cpType, mType, status;
                cpType = 0;
                mType = 0;
                status = 0;


                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));

                cpType = int.Parse(HttpContext.Current.Request.Form.Get("cpType"));
                mType = int.Parse(HttpContext.Current.Request.Form.Get("mType"));
                status = int.Parse(HttpContext.Current.Request.Form.Get("status"));

                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;

                islemSonucu.SonucJSON = new BLL_VW_MMX_COLLECTION_PAYMENT().Listele(cpType, mType, aranan, status, tarih1, tarih2);


                return Ok(islemSonucu);
            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Returns one temp collection/payment record by tahsilatOdemeID.
        /// </summary>
        [HttpPost]
        public IHttpActionResult TempTahsilatOdemeGetirID()
        {
            IslemSonucu islemSonucu = new IslemSonucu();

            try
            {
                var tahsilatOdemeID = int.Parse(HttpContext.Current.Request.Form.Get("tahsilatOdemeID"));

                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;

                islemSonucu.SonucJSON = new BLL_MMX_COLLECTION_PAYMENT().TempTahsilatOdemeGetirID(tahsilatOdemeID);


                return Ok(islemSonucu);
            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;
                return Ok(islemSonucu);
            }
        }

        #endregion

        #endregion

        #region Talep Yönetimi


        /// <summary>
        /// Demand fiches in a date range, optionally for one warehouse.
        /// </summary>
        [HttpPost]
        public IHttpActionResult TalepFisleri()
        {
            IslemSonucu islemSonucu = new IslemSonucu();

            try
            {
                var tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                var tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                // -1 is passed when depoNr is empty or absent.
                int depoNr = -1;

                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("depoNr")))
                {
                    depoNr = int.Parse(HttpContext.Current.Request.Form.Get("depoNr"));
                }

                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;

                islemSonucu.SonucJSON = new BLL_TALEP().TalepFisleri(tarih1, tarih2, depoNr);


                return Ok(islemSonucu);
            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Returns the lines of one demand fiche; fisID is required.
        /// </summary>
        [HttpPost]
        public IHttpActionResult FisbazliTalepHareketleri()
        {
            IslemSonucu islemSonucu = new IslemSonucu();

            try
            {
                int fisID = int.Parse(HttpContext.Current.Request.Form.Get("fisID"));

                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;

                islemSonucu.SonucJSON = new BLL_VW_DEMANDLINE().FisBazliTalepHareketleri(fisID);


                return Ok(islemSonucu);
            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;
                return Ok(islemSonucu);
            }
        }

        /// <summary>
        /// Lists demand lines in a date range with a search text; talepEdenAmbar, karsilayanAmbar
        /// and karsilamaTuru are required shorts.
        /// </summary>
        [HttpPost]
        public IHttpActionResult TalepListele()
        {
            IslemSonucu islemSonucu = new IslemSonucu();

            try
            {
                DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                short talepEdenAmbar = short.Parse(HttpContext.Current.Request.Form.Get("talepEdenAmbar"));
                short karsilayanAmbar = short.Parse(HttpContext.Current.Request.Form.Get("karsilayanAmbar"));
                short karsilamaTuru = short.Parse(HttpContext.Current.Request.Form.Get("karsilamaTuru"));

                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;

                islemSonucu.SonucJSON = new BLL_VW_DEMANDLINE().TalepListele(tarih1, tarih2, aranan, talepEdenAmbar, karsilayanAmbar, karsilamaTuru);


                return Ok(islemSonucu);
            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;
                return Ok(islemSonucu);
            }
        }



        /// <summary>
        /// Deletes line hareketID of demand fiche fisID; both IDs are required.
        /// </summary>
        [HttpPost]
        public IHttpActionResult TalepFisHareketSil()
        {
            IslemSonucu islemSonucu = new IslemSonucu();

            try
            {
                int fisID = int.Parse(HttpContext.Current.Request.Form.Get("fisID"));
                int hareketID = int.Parse(HttpContext.Current.Request.Form.Get("hareketID"));

                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;

                new BLL_TALEP_HAREKET().TalepHareketSil(fisID, hareketID);


                return Ok(islemSonucu);
            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;
                return Ok(islemSonucu);
            }
        }

        #endregion



        #region Üretim Maliyet Hesaplama

        /// <summary>
        /// Costs specific production fiches from a JSON list of stock fiche IDs through the list
        /// overload of UretimMaliyetlendirme and returns its result.
        /// </summary>
        [HttpPost]
        public IHttpActionResult FisBazliUretimMaliyetlendirme()
        {
            IslemSonucu islemSonucu = new IslemSonucu();

            try
            {
                var stokFisIdList = JsonConvert.DeserializeObject<List<int>>(HttpContext.Current.Request.Form.Get("stokFisIdList"));

                islemSonucu.SonucJSON = new BLL_STFICHE().UretimMaliyetlendirme(stokFisIdList);

                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;

                return Ok(islemSonucu);
            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;
                return Ok(islemSonucu);
            }
        }

        #endregion

        #region Dağıtım Emri

        /// <summary>
        /// The distribution-order actions share one pattern: BASARILI in the initializer, one BLL
        /// call whose result goes to SonucJSON, and the catch switching to HATA with the exception.
        /// </summary>
        [HttpPost]
        public IHttpActionResult DagitimEmriEkleGuncelle()
        {
            IslemSonucu islemSonucu = new IslemSonucu { Sonuc = (int)ISLEM_SONUCU.BASARILI };

            try
            {
                var dataJSON = HttpContext.Current.Request.Form.Get("dataJSON");

                // The local named model here is the deserialized MMX_001_01_DAGITIM_EMRI, not a
                // database context.
                var model = JsonConvert.DeserializeObject<MMX_001_01_DAGITIM_EMRI>(dataJSON);

                islemSonucu.SonucJSON = new BLL_DAGITIM_EMRI().EkleGuncelle(model);
            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;
            }

            return Ok(islemSonucu);
        }

        /// <summary>
        /// Deletes one distribution order by id and returns what BLL_DAGITIM_EMRI.Sil reports.
        /// </summary>
        [HttpPost]
        public IHttpActionResult DagitimEmriSil()
        {
            IslemSonucu islemSonucu = new IslemSonucu { Sonuc = (int)ISLEM_SONUCU.BASARILI };

            try
            {
                var id = int.Parse(HttpContext.Current.Request.Form.Get("id"));

                islemSonucu.SonucJSON = new BLL_DAGITIM_EMRI().Sil(id);
            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;
            }

            return Ok(islemSonucu);
        }

        /// <summary>
        /// Lists distribution orders; aranan may be null when not sent.
        /// </summary>
        [HttpPost]
        public IHttpActionResult DagitimEmriListesi()
        {
            IslemSonucu islemSonucu = new IslemSonucu { Sonuc = (int)ISLEM_SONUCU.BASARILI };

            try
            {
                var aranan = HttpContext.Current.Request.Form.Get("aranan");

                islemSonucu.SonucJSON = new BLL_DAGITIM_EMRI().Listele(aranan);
            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;
            }

            return Ok(islemSonucu);
        }

        /// <summary>
        /// Returns one distribution order by id.
        /// </summary>
        [HttpPost]
        public IHttpActionResult DagitimEmriGetirID()
        {
            IslemSonucu islemSonucu = new IslemSonucu { Sonuc = (int)ISLEM_SONUCU.BASARILI };

            try
            {
                var id = int.Parse(HttpContext.Current.Request.Form.Get("id"));

                islemSonucu.SonucJSON = new BLL_DAGITIM_EMRI().GetirID(id);
            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;
            }

            return Ok(islemSonucu);
        }

        /// <summary>
        /// Adds or updates one distribution-order detail row from the dataJSON field.
        /// </summary>
        [HttpPost]
        public IHttpActionResult DagitimEmriDetayEkleGuncelle()
        {
            IslemSonucu islemSonucu = new IslemSonucu { Sonuc = (int)ISLEM_SONUCU.BASARILI };

            try
            {
                var dataJSON = HttpContext.Current.Request.Form.Get("dataJSON");

                var model = JsonConvert.DeserializeObject<MMX_001_01_DAGITIM_EMRI_DETAY>(dataJSON);

                islemSonucu.SonucJSON = new BLL_DAGITIM_EMRI_DETAY().EkleGuncelle(model);
            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;
            }

            return Ok(islemSonucu);
        }

        /// <summary>
        /// Deletes one distribution-order detail row by id.
        /// </summary>
        [HttpPost]
        public IHttpActionResult DagitimEmriDetaySil()
        {
            IslemSonucu islemSonucu = new IslemSonucu { Sonuc = (int)ISLEM_SONUCU.BASARILI };

            try
            {
                var id = int.Parse(HttpContext.Current.Request.Form.Get("id"));

                islemSonucu.SonucJSON = new BLL_DAGITIM_EMRI_DETAY().Sil(id);
            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;
            }

            return Ok(islemSonucu);
        }

        /// <summary>
        /// Lists the detail rows of one distribution order; dagitimEmriID and durum are required,
        /// aranan may be null.
        /// </summary>
        [HttpPost]
        public IHttpActionResult DagitimEmriDetayListesi()
        {
            IslemSonucu islemSonucu = new IslemSonucu { Sonuc = (int)ISLEM_SONUCU.BASARILI };

            try
            {
                var aranan = HttpContext.Current.Request.Form.Get("aranan");

                var dagitimEmriID = int.Parse(HttpContext.Current.Request.Form.Get("dagitimEmriID"));
                
                var durum = short.Parse(HttpContext.Current.Request.Form.Get("durum"));

                islemSonucu.SonucJSON = new BLL_DAGITIM_EMRI_DETAY().Listele(dagitimEmriID, aranan, durum);
            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;
            }

            return Ok(islemSonucu);
        }

        /// <summary>
        /// Returns one distribution-order detail row by id.
        /// </summary>
        [HttpPost]
        public IHttpActionResult DagitimEmriDetayGetirID()
        {
            IslemSonucu islemSonucu = new IslemSonucu { Sonuc = (int)ISLEM_SONUCU.BASARILI };

            try
            {
                var id = int.Parse(HttpContext.Current.Request.Form.Get("id"));

                islemSonucu.SonucJSON = new BLL_DAGITIM_EMRI_DETAY().GetirID(id);
            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;
            }

            return Ok(islemSonucu);
        }

        /// <summary>
        /// Lists customer distribution rows for one distribution order; dagitimEmriID is required,
        /// aranan may be null.
        /// </summary>
        [HttpPost]
        public IHttpActionResult MusteriDagilimiListesi()
        {
            IslemSonucu islemSonucu = new IslemSonucu { Sonuc = (int)ISLEM_SONUCU.BASARILI };

            try
            {
                var aranan = HttpContext.Current.Request.Form.Get("aranan");

                var dagitimEmriID = int.Parse(HttpContext.Current.Request.Form.Get("dagitimEmriID"));

                islemSonucu.SonucJSON = new BLL_VW_MUSTERI_DAGILIMI().Listele(aranan, dagitimEmriID);
            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;
            }

            return Ok(islemSonucu);
        }

        #endregion

        #region Trendyol
        /// <summary>
        /// Writes tracking numbers back to documents. type is parsed before the try, so a bad value
        /// throws out of the action.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UpdateDocTrackingNumbers()
        {
            IslemSonucu islemSonucu = new IslemSonucu();
            var siparisler = HttpContext.Current.Request.Form.Get("siparisler");
            var type = int.Parse(HttpContext.Current.Request.Form.Get("type"));

            try
            {
                // type 1 reads siparisler as order view rows; any other number reads the same
                // field as stock fiche view rows.
                if (type == 1)
                {
                    List<VW_001_01_ORFICHE> orders = JsonConvert.DeserializeObject<List<VW_001_01_ORFICHE>>(siparisler);

                    new BLL_VW_ORFICHE().UpdateDocTrackingNumbers(orders);

                }
                else
                {
                    List<VW_001_01_STFICHE> stocks = JsonConvert.DeserializeObject<List<VW_001_01_STFICHE>>(siparisler);

                    new BLL_VW_STFICHE().UpdateDocTrackingNumbers(stocks);
                }

                islemSonucu.Sonuc = (int)ISLEM_SONUCU.BASARILI;
                islemSonucu.SonucMesaji = "Belge takip numaraları başarıyla güncellendi.";

                return Ok(islemSonucu);
            }
            catch (Exception exMessage)
            {
                islemSonucu.Sonuc = (int)ISLEM_SONUCU.HATA;
                islemSonucu.SonucEx = exMessage;
                return Ok(islemSonucu);
            }
        } 
        #endregion

        #endregion
    }
}
