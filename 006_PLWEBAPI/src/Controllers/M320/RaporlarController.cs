/*
 * Serves report queries, plus a few sales-target create, update and delete calls, as Web API
 * actions. Each action reads its inputs from the posted form of the current request and fills in
 * defaults for fields that are missing. It then passes them either to a report-specific business
 * class or to the generic GenelRaporlar call with a WHERE clause it builds itself. Every action
 * wraps its outcome in an IslemSonucu: Sonuc 1 with the data in SonucJSON on success, or Sonuc 99
 * with the failure on error. That result is sent with HTTP 200, so clients must check Sonuc and
 * not the status code. The actions are independent of one another: each builds its business object
 * per call, and no call order is required.
 */
using Microsoft.CSharp;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Http;
using OBVOTIX;

namespace PL_WEB_API.Controllers.M320
{
    /// <summary>
    /// Every action needs an authenticated caller because of the Web API Authorize filter. Inputs
    /// are read from HttpContext.Current.Request.Form, not from bound parameters, so a missing
    /// field reads as null. Where the action calls int.Parse, short.Parse or DateTime.Parse on a
    /// null field, that call throws and the action ends in the failure branch. The failure payload
    /// is not uniform: some actions put the exception in SonucJSON, others in SonucEx, and
    /// RotaDurumuListesi puts only the message text. Clients should read all three places.
    /// </summary>
    [Authorize]
    public class RaporlarController : ApiController
    {
        MELVEREX.Model.A_MODEL model = new MELVEREX.Model.A_MODEL(MELVEREX.BaseRepository.conStrDoldur());

        /// <summary>
        /// This is the only GET action and it takes no input; the whole report comes from
        /// BLL_VW_GENEL_DURUM_RAPORU.
        /// </summary>
        [HttpGet]
        public IHttpActionResult GenelDurumRaporu()
        {
            MELVEREX.Entities.IslemSonucu result = new MELVEREX.Entities.IslemSonucu();
            try
            {
                result.Sonuc = 1;
                result.SonucJSON = new OBREVIK.View.BLL_VW_GENEL_DURUM_RAPORU().GenelDurumRaporu();
                return Ok(result);
            }
            catch (Exception ex)
            {
                // On failure the exception object itself becomes SonucJSON and is serialized to
                // the client in place of data.
                result.Sonuc = 99;
                result.SonucJSON = ex;
                return Ok(result);
            }
        }


        /// <summary>
        /// Builds its IslemSonucu inside the try, so the failure branch makes a fresh one. On error
        /// only SonucEx is filled and SonucJSON stays unset.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SiparisHareketRaporu()
        {
            try
            {
                var islemSonucu = new MELVEREX.Entities.IslemSonucu();
                islemSonucu.Sonuc = 1;
                // A missing salesmanRef becomes "-1" before parsing, so an absent field and an
                // explicit -1 behave alike. Text that is present but not an integer throws and
                // ends in the 99 response.
                var salesmanRef = int.Parse(HttpContext.Current.Request.Form.Get("salesmanRef") ?? "-1");
                // A missing search text is passed as an empty string, never null.
                var aranan = HttpContext.Current.Request.Form.Get("aranan") ?? "";
                islemSonucu.SonucJSON = new OBREVIK.View.BLL_VW_LOGO_SIPARIS_DETAYLARI_DETAYLI()
                    .Ara(salesmanRef, aranan);
                return Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu iSonuc = new MELVEREX.Entities.IslemSonucu();
                iSonuc.Sonuc = 99;
                iSonuc.SonucEx = ex;
                return Ok(iSonuc);
            }
        }

        /// <summary>
        /// This action and SeriLotSayimdaAtlananUrunler call the same SeriLotSayimRaporlari method
        /// and differ only in the second argument: 2 here and 1 there. The search text is passed as
        /// read and may be null.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SeriLotSayimdaOlanUrunler()
        {
            MELVEREX.Entities.IslemSonucu result = new MELVEREX.Entities.IslemSonucu();
            try
            {
                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                result.Sonuc = 1;
                // The literal 2 picks which variant of the serial/lot count report the shared
                // method returns; changing it makes this endpoint return the other list.
                result.SonucJSON = new OBREVIK.BLL_MODELSIZ().SeriLotSayimRaporlari(aranan, 2);

                return Ok(result);
            }
            catch (Exception ex)
            {
                result.Sonuc = 99;
                result.SonucJSON = ex;
                return Ok(result);
            }
        }

        [HttpPost]
        public IHttpActionResult SeriLotSayimdaAtlananUrunler()
        {
            MELVEREX.Entities.IslemSonucu result = new MELVEREX.Entities.IslemSonucu();
            try
            {
                string aranan = HttpContext.Current.Request.Form.Get("aranan");

                result.Sonuc = 1;
                // The literal 1 selects the other variant of the shared serial/lot count report;
                // see SeriLotSayimdaOlanUrunler, which passes 2.
                result.SonucJSON = new OBREVIK.BLL_MODELSIZ().SeriLotSayimRaporlari(aranan, 1);

                return Ok(result);
            }
            catch (Exception ex)
            {
                result.Sonuc = 99;
                result.SonucJSON = ex;
                return Ok(result);
            }
        }

        /// <summary>
        /// Both dates are forwarded as the raw form strings with no parsing here, so their format
        /// is whatever PlasiyerZamanRaporu accepts. satisElemaniId is required: a null or
        /// non-numeric value throws and gives Sonuc 99.
        /// </summary>
        [HttpPost]
        public IHttpActionResult PlasiyerZamanRaporu()
        {
            MELVEREX.Entities.IslemSonucu result = new MELVEREX.Entities.IslemSonucu();
            try
            {
                List<int> satisElemanList = new List<int>();

                string tarih1 = HttpContext.Current.Request.Form.Get("tarih1");
                string tarih2 = HttpContext.Current.Request.Form.Get("tarih2");
                int SatisElemaniID = int.Parse(HttpContext.Current.Request.Form.Get("satisElemaniId"));
                // The optional list arrives as a JSON array, for example "[3,7]", which becomes
                // List<int> {3, 7}. When absent or empty the list stays empty rather than null, so
                // the business call can always enumerate it.
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("satisElemanIdList")))
                {
                    satisElemanList = JsonConvert.DeserializeObject<List<int>>(HttpContext.Current.Request.Form.Get("satisElemanIdList"));
                }

                result.Sonuc = 1;
                result.SonucJSON = new OBREVIK.BLL_MODELSIZ().PlasiyerZamanRaporu(tarih1, tarih2, SatisElemaniID, satisElemanList);

                return Ok(result);
            }
            catch (Exception ex)
            {
                result.Sonuc = 99;
                result.SonucJSON = ex;
                return Ok(result);
            }
        }

        /// <summary>
        /// Reads the total premium rows of the _PRIM_URUN_SATIS_PRIM_SATIRLARI report, filtered by
        /// one sales person unless the id is -1.
        /// </summary>
        [HttpPost]
        public IHttpActionResult PlasiyerHakedisRaporu()
        {
            MELVEREX.Entities.IslemSonucu result = new MELVEREX.Entities.IslemSonucu();
            try
            {
                int satisElemaniID = int.Parse(HttpContext.Current.Request.Form.Get("satisElemaniId"));

                result.Sonuc = 1;
                string whereQuery = "";
                // An id of -1 leaves the filter empty so all rows come back. Any other value, for
                // example 12, gives "WHERE SL_ID=12". Because the value went through int.Parse,
                // only an integer is ever placed in the text.
                if (satisElemaniID != -1)
                {
                    whereQuery = "WHERE SL_ID=" + satisElemaniID.ToString();
                }
                result.SonucJSON = new OBREVIK.BLL_MODELSIZ().GenelRaporlar("_PRIM_URUN_SATIS_PRIM_SATIRLARI", whereQuery);

                return Ok(result);
            }
            catch (Exception ex)
            {
                result.Sonuc = 99;
                result.SonucJSON = ex;
                return Ok(result);
            }
        }

        /// <summary>
        /// Sonuc is preset to 1 before the try, and there is a single return after the catch, so
        /// both paths go out through the same Ok call.
        /// </summary>
        [HttpPost]
        public IHttpActionResult AylikCariSatisRaporu()
        {
            MELVEREX.Entities.IslemSonucu result = new MELVEREX.Entities.IslemSonucu();
            result.Sonuc = 1;
            try
            {
                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                var yil = int.Parse(HttpContext.Current.Request.Form.Get("yil"));
                // yil has been parsed as an integer, so 2024 yields " WHERE YIL = '2024' ". The
                // trailing space lets the optional AND clause be appended directly.
                var whereQuery = " WHERE YIL = '" + yil.ToString() + "' ";

                if (!string.IsNullOrEmpty(aranan))
                {
                    // Single quotes in the search text are doubled so it stays inside the SQL
                    // string literal. For example, O'Neil becomes "AND CARI LIKE '%O''Neil%'", a
                    // contains-match on the account name.
                    whereQuery = whereQuery + "AND CARI LIKE '%" + aranan.Replace("'", "''") + "%'";
                }
                result.SonucJSON = new OBREVIK.BLL_MODELSIZ().GenelRaporlar("_AYLARA_GORE_CARI_SATIS", whereQuery);

            }
            catch (Exception ex)
            {
                result.Sonuc = 99;
                result.SonucJSON = ex;
            }
            return Ok(result);
        }

        /// <summary>
        /// The search text defaults to empty. Both dates are required and are parsed with the
        /// server's current culture, so the client must send them in a format that culture
        /// understands.
        /// </summary>
        [HttpPost]
        public IHttpActionResult KarlilikAnalizRaporu()
        {
            MELVEREX.Entities.IslemSonucu result = new MELVEREX.Entities.IslemSonucu();
            try
            {
                string aranan = HttpContext.Current.Request.Form.Get("aranan") ?? "";
                DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                result.Sonuc = 1;
                result.SonucJSON = new OBREVIK.View.BLL_VW_KARLILIK_ANALIZI().KarlilikAnaliziGetir(aranan, tarih1, tarih2);

                return Ok(result);
            }
            catch (Exception ex)
            {
                result.Sonuc = 99;
                result.SonucJSON = ex;
                return Ok(result);
            }
        }


        [HttpPost]
        public IHttpActionResult DinamikRaporlar()
        {
            try
            {

                MELVEREX.Entities.IslemSonucu result = new MELVEREX.Entities.IslemSonucu();
                result.Sonuc = 1;
                return Ok(result);
            }
            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu result = new MELVEREX.Entities.IslemSonucu();
                result.SonucEx = ex;
                result.Sonuc = 99;
                return Ok(result);
            }
        }

        /// <summary>
        /// All five fields are required. A missing or unparseable warehouse number, reverse flag or
        /// date throws before the report runs and yields Sonuc 99 with the exception in SonucEx.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SayilmayanUrunlerListesi()
        {
            MELVEREX.Entities.IslemSonucu result = new MELVEREX.Entities.IslemSonucu();
            try
            {
                int depoNr = int.Parse(HttpContext.Current.Request.Form.Get("depoNr"));
                int tersIslem = int.Parse(HttpContext.Current.Request.Form.Get("tersIslem"));
                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                result.SonucJSON = new OBREVIK.View.BLL_VW_SAYILMAYAN_URUNLER().SayilmayanUrunler(tarih1, tarih2, tersIslem, aranan, depoNr);
                // Sonuc is set only after SayilmayanUrunler returns, so a throwing query never
                // leaves a success code behind.
                result.Sonuc = 1;
                return Ok(result);
            }
            catch (Exception ex)
            {
                result.SonucEx = ex;
                result.Sonuc = 99;
                return Ok(result);
            }

        }

        /// <summary>
        /// Every filter starts at a default: -1 for both ids, 2 for tur and empty strings for the
        /// texts. A form field overrides its default only when non-empty, so sending an empty value
        /// is the same as omitting it.
        /// </summary>
        [HttpPost]
        public IHttpActionResult CariBorcAlacakRaporlari()
        {
            MELVEREX.Entities.IslemSonucu result = new MELVEREX.Entities.IslemSonucu();
            try
            {
                // -1 is the "no account selected" default handed to BorcAlacakRaporGetir when
                // cariID is not sent.
                int cariID = -1;
                int cariTuru = -1;
                // tur defaults to 2 when the client does not send one; what the value selects is
                // decided inside BorcAlacakRaporGetir.
                int tur = 2;
                string aranan = "";
                string ozelKod = "";
                string sehir = "";
                string yetkiKodu = "";

                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("aranan")))
                {
                    aranan = HttpContext.Current.Request.Form.Get("aranan");
                }
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("cariID")))
                {
                    cariID = int.Parse(HttpContext.Current.Request.Form.Get("cariID"));
                }
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("cariTuru")))
                {
                    cariTuru = int.Parse(HttpContext.Current.Request.Form.Get("cariTuru"));
                }
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("tur")))
                {
                    tur = int.Parse(HttpContext.Current.Request.Form.Get("tur"));
                }
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("ozelKod")))
                {
                    ozelKod = HttpContext.Current.Request.Form.Get("ozelKod");
                }
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("sehir")))
                {
                    sehir = HttpContext.Current.Request.Form.Get("sehir");
                }
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("yetkiKodu")))
                {
                    yetkiKodu = HttpContext.Current.Request.Form.Get("yetkiKodu");
                }

                result.Sonuc = 1;
                result.SonucJSON = new OBREVIK.View.BLL_LV_CLCARD().BorcAlacakRaporGetir(cariID, cariTuru, tur, aranan, ozelKod, sehir, yetkiKodu);
                return Ok(result);
            }
            catch (Exception ex)
            {
                result.Sonuc = 99;
                result.SonucJSON = ex;
                return Ok(result);
            }
        }


        /// <summary>
        /// Most fields are required and parsed strictly; any missing or malformed one throws and
        /// gives Sonuc 99 in SonucEx. The result list is wrapped in a CariHareketAnalizi together
        /// with its debit and credit totals.
        /// </summary>
        [HttpPost]
        public IHttpActionResult CariHareketRaporlari()
        {
            try
            {
                List<int> list = new List<int>();
                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                string specode = HttpContext.Current.Request.Form.Get("specode");
                string specode2 = HttpContext.Current.Request.Form.Get("specode2");
                DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                // Moves the end date to the last second of that day so the whole day is included.
                // For example, 2024-03-31 00:00:00 becomes 2024-03-31 23:59:59.
                tarih2 = tarih2.AddDays(1).AddSeconds(-1);
                short module_nr = short.Parse(HttpContext.Current.Request.Form.Get("module_nr"));
                short iptal = short.Parse(HttpContext.Current.Request.Form.Get("iptal"));
                short aktiflik = short.Parse(HttpContext.Current.Request.Form.Get("aktiflik"));
                string ulke = HttpContext.Current.Request.Form.Get("ulke");
                string sehir = HttpContext.Current.Request.Form.Get("sehir");
                int cari_id = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));
                int satis_personel_id = int.Parse(HttpContext.Current.Request.Form.Get("satis_personel_id"));
                short tr_code = short.Parse(HttpContext.Current.Request.Form.Get("tr_code"));
                var hareketOzelKodu = "";
                // Only a null check here, so an explicitly empty hareketOzelKodu is passed through
                // as an empty string, the same as the default.
                if (HttpContext.Current.Request.Form.Get("hareketOzelKodu") != null)
                {
                    hareketOzelKodu = HttpContext.Current.Request.Form.Get("hareketOzelKodu");
                }
                // satis_personel_id_list is an optional JSON array of ints; without it the list
                // stays empty and only satis_personel_id is passed as a single value.
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("satis_personel_id_list")))
                {
                    list = JsonConvert.DeserializeObject<List<int>>(HttpContext.Current.Request.Form.Get("satis_personel_id_list"));
                }

                var result = new OBREVIK.View.BLL_MV_RPR_MIND_CARI_HAREKET_ANALIZI().CariHareketAnalizi(aranan, specode, specode2, tarih1, tarih2, module_nr, iptal, aktiflik, ulke, sehir, cari_id, satis_personel_id, tr_code, hareketOzelKodu, list);

                MELVEREX.Entities.Raporlar.CariHareketAnalizi cariHareketAnalizi = new MELVEREX.Entities.Raporlar.CariHareketAnalizi();
                cariHareketAnalizi.CariHareketleri = result;
                // Totals use .Value, so a row with a null ALACAK or BORC throws
                // InvalidOperationException and the whole call ends in the 99 branch. An empty
                // result gives totals of 0.
                cariHareketAnalizi.ToplamAlacak = result.Sum(a => a.ALACAK.Value);
                cariHareketAnalizi.ToplamBorc = result.Sum(a => a.BORC.Value);

                MELVEREX.Entities.IslemSonucu iSonuc = new MELVEREX.Entities.IslemSonucu();
                iSonuc.SonucJSON = cariHareketAnalizi;
                iSonuc.Sonuc = 1;
                return Ok(iSonuc);
            }
            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu iSonuc = new MELVEREX.Entities.IslemSonucu();
                iSonuc.SonucEx = ex;
                iSonuc.Sonuc = 99;
                return Ok(iSonuc);
            }
        }

        /// <summary>
        /// tur_id and durum_id are parsed as short, so values outside -32768..32767 throw
        /// OverflowException and give Sonuc 99. Both dates are required and passed unchanged, with
        /// no end-of-day adjustment.
        /// </summary>
        [HttpPost]
        public IHttpActionResult CekSenetHareketleri()
        {
            try
            {
                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                var turID = short.Parse(HttpContext.Current.Request.Form.Get("tur_id"));
                var durumID = short.Parse(HttpContext.Current.Request.Form.Get("durum_id"));

                var tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                var tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));


                var result = new OBREVIK.View.BLL_VW_CSCARD().CekSenetHareketleri(aranan, turID, durumID, tarih1, tarih2);

                MELVEREX.Entities.IslemSonucu iSonuc = new MELVEREX.Entities.IslemSonucu();
                iSonuc.SonucJSON = result;
                iSonuc.Sonuc = 1;
                return Ok(iSonuc);
            }
            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu iSonuc = new MELVEREX.Entities.IslemSonucu();
                iSonuc.SonucEx = ex;
                iSonuc.Sonuc = 99;
                return Ok(iSonuc);
            }
        }

        /// <summary>
        /// Same inputs as CekSenetHareketleri plus a required cari_id. Note that Listele takes the
        /// account id before the two dates, unlike the sibling call.
        /// </summary>
        [HttpPost]
        public IHttpActionResult CekSenetHareketleriWithCsPay()
        {
            try
            {
                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                var turID = short.Parse(HttpContext.Current.Request.Form.Get("tur_id"));
                var durumID = short.Parse(HttpContext.Current.Request.Form.Get("durum_id"));

                var tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                var tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));


                var cariID = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));

                var result = new OBREVIK.View.BLL_VW_CSCARD_WITH_CSPAY().Listele(aranan, turID, durumID, cariID, tarih1, tarih2);

                MELVEREX.Entities.IslemSonucu iSonuc = new MELVEREX.Entities.IslemSonucu();
                iSonuc.SonucJSON = result;
                iSonuc.Sonuc = 1;
                return Ok(iSonuc);
            }
            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu iSonuc = new MELVEREX.Entities.IslemSonucu();
                iSonuc.SonucEx = ex;
                iSonuc.Sonuc = 99;
                return Ok(iSonuc);
            }
        }

        /// <summary>
        /// Lists the partial payments of one cheque/note record; csID is required and must be an
        /// integer.
        /// </summary>
        [HttpPost]
        public IHttpActionResult CeksenetParcaliOdemeHareketleri()
        {
            try
            {
                var csID = int.Parse(HttpContext.Current.Request.Form.Get("csID"));

                var result = new OBREVIK.View.BLL_VW_CEKSENET_KISMI_ODEMELER().Listele(csID);

                MELVEREX.Entities.IslemSonucu iSonuc = new MELVEREX.Entities.IslemSonucu();
                iSonuc.SonucJSON = result;
                iSonuc.Sonuc = 1;
                return Ok(iSonuc);
            }
            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu iSonuc = new MELVEREX.Entities.IslemSonucu();
                iSonuc.SonucEx = ex;
                iSonuc.Sonuc = 99;
                return Ok(iSonuc);
            }
        }

        /// <summary>
        /// An itemCode of "-1" means no filter. Any other code becomes " WHERE ITMSC_CODE = '...'"
        /// with single quotes doubled. A missing itemCode is null, which passes the "-1" test and
        /// then throws on ToString, ending in Sonuc 99.
        /// </summary>
        [HttpPost]
        public IHttpActionResult MalzemeEkstresi()
        {
            try
            {
                MELVEREX.Entities.IslemSonucu iSonuc = new MELVEREX.Entities.IslemSonucu();
                var itemCode = HttpContext.Current.Request.Form.Get("itemCode");
                string whereQuery = "";

                if (itemCode != "-1")
                {
                    whereQuery = " WHERE ITMSC_CODE = '" + itemCode.ToString().Replace("'", "''") + "'";
                }
                iSonuc.Sonuc = 1;
                // This call passes a third argument, 1000, to GenelRaporlar; the other
                // GenelRaporlar calls here pass only the view name and the WHERE text.
                iSonuc.SonucJSON = new OBREVIK.BLL_MODELSIZ().GenelRaporlar("_MALZEME_EKSTRESI", whereQuery, 1000);
                return Ok(iSonuc);
            }
            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu iSonuc = new MELVEREX.Entities.IslemSonucu();
                iSonuc.Sonuc = 99;
                iSonuc.SonucEx = ex;
                return Ok(iSonuc);
            }
        }

        /// <summary>
        /// Matches rows whose lowercased material code or name contains the search text; the
        /// filtering is done by the predicate given to GetAll.
        /// </summary>
        [HttpPost]
        public IHttpActionResult MalzemeDurumRaporu()
        {
            MELVEREX.Entities.IslemSonucu iSonuc = new MELVEREX.Entities.IslemSonucu();
            try
            {
                var aranan = HttpContext.Current.Request.Form.Get("aranan");
                iSonuc.Sonuc = 1;
                iSonuc.SonucJSON = new OBREVIK.View.BLL_VW_MALZEME_DURUMU().GetAll(e => e.MALZEME_KODU.ToLower().Contains(aranan) || e.MALZEME_ADI.ToLower().Contains(aranan));
                return Ok(iSonuc);
            }
            catch (Exception ex)
            {
                iSonuc.Sonuc = 99;
                iSonuc.SonucEx = ex;
                return Ok(iSonuc);
            }
        }

        /// <summary>
        /// Always filters by warehouse. A missing depoNR becomes -1, giving " WHERE DEPO_ID =
        /// '-1'". A non-numeric value or one outside the short range throws and gives Sonuc 99.
        /// </summary>
        [HttpPost]
        public IHttpActionResult MalzemeEnvanterRaporu()
        {
            try
            {
                MELVEREX.Entities.IslemSonucu iSonuc = new MELVEREX.Entities.IslemSonucu();
                var aranan = HttpContext.Current.Request.Form.Get("aranan");
                var depoNr = short.Parse(HttpContext.Current.Request.Form.Get("depoNR") ?? "-1");

                string whereQuery = " WHERE DEPO_ID = '" + depoNr.ToString() + "'";

                // The product-name contains-filter is added only for non-empty search text. Quotes
                // are doubled so the text stays inside the literal, for example a'b becomes "AND
                // URUN_ADI LIKE '%a''b%'".
                if (!string.IsNullOrEmpty(aranan))
                {
                    whereQuery = whereQuery + " AND URUN_ADI LIKE '%" + aranan.Replace("'", "''") + "%'";
                }

                iSonuc.Sonuc = 1;
                iSonuc.SonucJSON = new OBREVIK.BLL_MODELSIZ().GenelRaporlar("_MALZEME_ENVANTER_RAPORU", whereQuery);

                return Ok(iSonuc);
            }
            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu iSonuc = new MELVEREX.Entities.IslemSonucu();
                iSonuc.Sonuc = 99;
                iSonuc.SonucEx = ex;
                return Ok(iSonuc);
            }
        }

        [HttpPost]
        public IHttpActionResult SatisAnalizRaporu()
        {
            try
            {
                MELVEREX.Entities.IslemSonucu iSonuc = new MELVEREX.Entities.IslemSonucu();
                // Quotes are doubled once, and the escaped text is reused in all four LIKE
                // clauses.
                var aranan = (HttpContext.Current.Request.Form.Get("aranan") ?? "").Replace("'", "''");
                // The four conditions are ORed inside parentheses, so a row matches if any of
                // material name, material code, customer or customer code contains the text. With
                // empty text every pattern is '%%', which SQL matches for any non-null value, so
                // only rows with all four columns null drop out.
                var whereQuery = " WHERE (" +
                            "MALZEME_ADI LIKE '%" + aranan + "%' OR " +
                            "MALZEME_KODU LIKE '%" + aranan + "%' OR " +
                            "MUSTERI LIKE '%" + aranan + "%' OR " +
                            "MUSTERI_KODU LIKE '%" + aranan + "%')";

                iSonuc.Sonuc = 1;
                iSonuc.SonucJSON = new OBREVIK.BLL_MODELSIZ().GenelRaporlar("_SATIS_ANALIZI", whereQuery);

                return Ok(iSonuc);
            }
            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu iSonuc = new MELVEREX.Entities.IslemSonucu();
                iSonuc.Sonuc = 99;
                iSonuc.SonucEx = ex;
                return Ok(iSonuc);
            }
        }

        /// <summary>
        /// All six fields are required. The list is returned in a KasaHareketleri wrapper with
        /// separate totals for outgoing and incoming amounts.
        /// </summary>
        [HttpPost]
        public IHttpActionResult KasaHareketleri()
        {
            try
            {
                var aranan = HttpContext.Current.Request.Form.Get("aranan");
                int kasaID = int.Parse(HttpContext.Current.Request.Form.Get("kasa_id"));
                short gCDurum = short.Parse(HttpContext.Current.Request.Form.Get("giris_cikis"));
                DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                int satisPersonel = int.Parse(HttpContext.Current.Request.Form.Get("satis_personel_id"));

                var result = new OBREVIK.View.BLL_VW_KSLINES().KasaHareketleri(aranan, kasaID, gCDurum,
                    tarih1, tarih2, satisPersonel);

                MELVEREX.Entities.Raporlar.KasaHareketleri kasaHareket = new MELVEREX.Entities.Raporlar.KasaHareketleri();
                kasaHareket.RaporListe = result;
                // Rows with SIGN 1 are summed as outflow and rows with SIGN 0 as inflow; a row
                // with any other SIGN is counted in neither. For example, amounts 100 (SIGN 0), 40
                // (SIGN 1) and 10 (SIGN 1) give ToplamGiris 100 and ToplamCikis 50. AMOUNT.Value
                // throws on a null amount in the summed rows.
                kasaHareket.ToplamCikis =
                    decimal.Parse(result.Where(a => a.SIGN == 1).Sum(a => a.AMOUNT.Value).ToString());
                kasaHareket.ToplamGiris =
                    decimal.Parse(result.Where(a => a.SIGN == 0).Sum(a => a.AMOUNT.Value).ToString());

                MELVEREX.Entities.IslemSonucu iSonuc = new MELVEREX.Entities.IslemSonucu();
                iSonuc.SonucJSON = kasaHareket;
                iSonuc.Sonuc = 1;
                return Ok(iSonuc);
            }
            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu iSonuc = new MELVEREX.Entities.IslemSonucu();
                iSonuc.SonucEx = ex;
                iSonuc.Sonuc = 99;
                return Ok(iSonuc);
            }

        }

        /// <summary>
        /// The text filters default to empty strings, not null. tarih1, tarih2, tr_code, iptal,
        /// depoNr, aktiflik and satis_personel_id are required and throw when missing.
        /// </summary>
        [HttpPost]
        public IHttpActionResult DetayliStokHareketleri()
        {
            try
            {
                List<int> list = new List<int>();
                string aranan = HttpContext.Current.Request.Form.Get("aranan") ?? "";
                string specode = HttpContext.Current.Request.Form.Get("specode") ?? "";
                string specode2 = HttpContext.Current.Request.Form.Get("specode2") ?? "";
                string specode3 = HttpContext.Current.Request.Form.Get("specode3") ?? "";
                string specode4 = HttpContext.Current.Request.Form.Get("specode4") ?? "";
                string specode5 = HttpContext.Current.Request.Form.Get("specode5") ?? "";
                string hareketOzelKodu = HttpContext.Current.Request.Form.Get("hareketOzelKodu") ?? "";
                string malzemeGrupKodu = HttpContext.Current.Request.Form.Get("malzemeGrupKodu") ?? "";
                DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                short tr_code = short.Parse(HttpContext.Current.Request.Form.Get("tr_code"));
                short iptal = short.Parse(HttpContext.Current.Request.Form.Get("iptal"));
                // The account id defaults to 0 here, not -1 as in most other actions, and is
                // parsed only when cariId is present. An explicitly empty cariId still reaches
                // int.Parse and throws.
                int cari_id = 0;
                if (HttpContext.Current.Request.Form.Get("cariId") != null)
                {
                    cari_id = int.Parse(HttpContext.Current.Request.Form.Get("cariId"));
                }
                short depoNr = short.Parse(HttpContext.Current.Request.Form.Get("depoNr"));
                short aktiflik = short.Parse(HttpContext.Current.Request.Form.Get("aktiflik"));
                int satis_personel_id = int.Parse(HttpContext.Current.Request.Form.Get("satis_personel_id"));
                // A missing stok_id becomes -1 before parsing.
                int stokId = int.Parse(HttpContext.Current.Request.Form.Get("stok_id") ?? "-1");

                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("satisElemanIdList")))
                {
                    list = JsonConvert.DeserializeObject<List<int>>(HttpContext.Current.Request.Form.Get("satisElemanIdList"));
                }

                // Argument order matters: the sales-person list comes before depoNr, cari_id and
                // stokId, which is different from the order the fields are read.
                var result = new OBREVIK.View.BLL_VW_STLINE_DETAILS().StokHareketleri(aranan, specode, specode2, specode3, specode4, specode5, hareketOzelKodu, malzemeGrupKodu, tarih1, tarih2, tr_code, iptal, aktiflik, satis_personel_id, list, depoNr, cari_id, stokId);

                MELVEREX.Entities.IslemSonucu iSonuc = new MELVEREX.Entities.IslemSonucu();
                iSonuc.SonucJSON = result;
                iSonuc.Sonuc = 1;
                return Ok(iSonuc);
            }
            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu iSonuc = new MELVEREX.Entities.IslemSonucu();
                iSonuc.SonucEx = ex;
                iSonuc.Sonuc = 99;
                return Ok(iSonuc);
            }
        }

        /// <summary>
        /// Builds the WHERE text for the _SYSLOG report from optional company and module filters
        /// plus a date range that is always applied. Sonuc is set to 1 early, and the catch
        /// overwrites it with 99 and places the exception in SonucJSON.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SistemLogRaporu()
        {
            MELVEREX.Entities.IslemSonucu iSonuc = new MELVEREX.Entities.IslemSonucu();
            try
            {

                string firma_adi = HttpContext.Current.Request.Form.Get("firma_adi") ?? "";
                int modul_id = int.Parse(HttpContext.Current.Request.Form.Get("modul_id") ?? "-1");
                // Missing dates fall back to a fixed start and to the current time. The fallback
                // start text is parsed with the current culture like any posted date.
                DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1") ?? "01-01-2023");
                DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2") ?? DateTime.Now.ToString());
                iSonuc.Sonuc = 1;
                string whereQuery = "";
                string orderedQuery = "";

                // Each condition starts with " AND " so they can be chained without tracking which
                // one is first; the leading AND is stripped later.
                if (firma_adi != string.Empty)
                {
                    orderedQuery = orderedQuery + " AND FIRMA = '" + firma_adi.Replace("'", "''") + "'";
                }
                // Only positive module ids filter; 0 or -1, the default, leaves the module
                // unrestricted.
                if (modul_id > 0)
                {
                    orderedQuery = orderedQuery + " AND MODULID = " + modul_id.ToString();
                }

                // Dates are written in the invariant "yyyyMMdd HH:mm:ss" form, for example
                // 20230101 00:00:00, so the SQL text does not depend on the server culture. Both
                // bounds are inclusive.
                orderedQuery = orderedQuery + " AND TARIH >= '" + tarih1.ToString("yyyyMMdd HH:mm:ss", CultureInfo.InvariantCulture) + "' AND TARIH <= '" + tarih2.ToString("yyyyMMdd HH:mm:ss", CultureInfo.InvariantCulture) + "'";

                // The regex matches the literal text AND. Because orderedQuery always begins with
                // " AND", the first match is that leading keyword and not anything inside a value.
                Regex regex = new Regex(Regex.Escape("AND"));

                if (orderedQuery != string.Empty)
                {
                    // Replace with count 1 removes only the first AND. For example " AND FIRMA =
                    // 'X' AND TARIH >= '...'" becomes "  FIRMA = 'X' AND TARIH >= '...'" behind "
                    // WHERE ". Since the date clause is always added, this branch always runs.
                    whereQuery = " WHERE " + (regex.Replace(orderedQuery, "", 1));
                }

                iSonuc.SonucJSON = new OBREVIK.BLL_MODELSIZ().GenelRaporlar("_SYSLOG", whereQuery);
                return Ok(iSonuc);
            }
            catch (Exception ex)
            {
                iSonuc.Sonuc = 99;
                iSonuc.SonucJSON = ex;
                return Ok(iSonuc);
            }
        }

        /// <summary>
        /// Same pattern as SistemLogRaporu, but for the _FIS_TARIH_DENETIMI report: filters by
        /// sales person and by the ISLEM column, which takes the modul_id value.
        /// </summary>
        [HttpPost]
        public IHttpActionResult DegistirilenFislerRaporu()
        {
            MELVEREX.Entities.IslemSonucu iSonuc = new MELVEREX.Entities.IslemSonucu();
            try
            {

                string satis_elemani = HttpContext.Current.Request.Form.Get("satis_elemani") ?? "";
                int modul_id = int.Parse(HttpContext.Current.Request.Form.Get("modul_id") ?? "-1");
                // Dates stay as strings with fixed fallbacks and are never parsed, so their format
                // reaches SQL exactly as the client sent it, with quotes doubled.
                string tarih1 = HttpContext.Current.Request.Form.Get("tarih1") ?? "2023-01-01 00:00:00.000";
                string tarih2 = HttpContext.Current.Request.Form.Get("tarih2") ?? "2023-12-01 00:00:00.000";
                iSonuc.Sonuc = 1;
                string whereQuery = "";
                string orderedQuery = "";

                if (satis_elemani != string.Empty)
                {
                    orderedQuery = orderedQuery + " AND SATIS_ELEMANI = '" + satis_elemani.Replace("'", "''") + "'";
                }
                if (modul_id > 0)
                {
                    orderedQuery = orderedQuery + " AND ISLEM = " + modul_id.ToString();
                }

                // Unlike SistemLogRaporu the bounds are strict, > and <, so a row stamped exactly
                // at tarih1 or tarih2 is excluded.
                orderedQuery = orderedQuery + " AND TARIH > '" + tarih1.Replace("'", "''") + "' AND TARIH < '" + tarih2.Replace("'", "''") + "'";

                Regex regex = new Regex(Regex.Escape("AND"));

                if (orderedQuery != string.Empty)
                {
                    // Strips the first AND exactly as in SistemLogRaporu; the date clause
                    // guarantees orderedQuery is never empty.
                    whereQuery = " WHERE " + (regex.Replace(orderedQuery, "", 1));
                }

                iSonuc.SonucJSON = new OBREVIK.BLL_MODELSIZ().GenelRaporlar("_FIS_TARIH_DENETIMI", whereQuery);
                return Ok(iSonuc);
            }
            catch (Exception ex)
            {
                iSonuc.Sonuc = 99;
                iSonuc.SonucJSON = ex;
                return Ok(iSonuc);
            }
        }

        [HttpPost]
        public IHttpActionResult VadeRaporu()
        {
            try
            {
                // All of these fields must be present and parseable; a failure in any of them
                // yields Sonuc 99 before the report query runs.
                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                string specode = HttpContext.Current.Request.Form.Get("specode");
                string specode2 = HttpContext.Current.Request.Form.Get("specode2");
                DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                short module_nr = short.Parse(HttpContext.Current.Request.Form.Get("module_nr"));
                short iptal = short.Parse(HttpContext.Current.Request.Form.Get("iptal"));
                short aktiflik = short.Parse(HttpContext.Current.Request.Form.Get("aktiflik"));
                string ulke = HttpContext.Current.Request.Form.Get("ulke");
                string sehir = HttpContext.Current.Request.Form.Get("sehir");
                int cari_id = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));
                int satis_personel_id = int.Parse(HttpContext.Current.Request.Form.Get("satis_personel_id"));

                var result = new OBREVIK.View.BLL_MV_RPR_MIND_VADE_RAPORU().VadeRaporlari(aranan, specode2);

                MELVEREX.Entities.IslemSonucu iSonuc = new MELVEREX.Entities.IslemSonucu();
                iSonuc.SonucJSON = result;
                iSonuc.Sonuc = 1;
                return Ok(iSonuc);
            }
            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu iSonuc = new MELVEREX.Entities.IslemSonucu();
                iSonuc.SonucEx = ex;
                iSonuc.Sonuc = 99;
                return Ok(iSonuc);
            }
        }

        /// <summary>
        /// module_nr feeds the module id and yapilan_islem_id the action type, both parsed as
        /// short. The user name and search text are passed as read and may be null.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SysLoglari()
        {
            try
            {
                var aranan = HttpContext.Current.Request.Form.Get("aranan");
                DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                short modul_id = short.Parse(HttpContext.Current.Request.Form.Get("module_nr"));
                short yapilan_islem_id = short.Parse(HttpContext.Current.Request.Form.Get("yapilan_islem_id"));
                string kullanici = HttpContext.Current.Request.Form.Get("kullanici");



                // Note the argument order: the user name comes first, and the search text comes
                // last.
                var result = new OBREVIK.View.BLL_MV_SYS_LOG().SistemLoglari(kullanici, tarih1, tarih2,
                    modul_id, yapilan_islem_id, aranan);

                MELVEREX.Entities.IslemSonucu iSonuc = new MELVEREX.Entities.IslemSonucu();
                iSonuc.SonucJSON = result;
                iSonuc.Sonuc = 1;
                return Ok(iSonuc);
            }
            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu iSonuc = new MELVEREX.Entities.IslemSonucu();
                iSonuc.SonucEx = ex;
                iSonuc.Sonuc = 99;
                return Ok(iSonuc);
            }
        }

        /// <summary>
        /// Uses a single-exit layout: retVal is filled in the try or the catch, and one Ok call
        /// returns it.
        /// </summary>
        [HttpPost]
        public IHttpActionResult BA_BS_RAPORU()
        {
            MELVEREX.Entities.IslemSonucu retVal = new MELVEREX.Entities.IslemSonucu();
            try
            {
                int cariID = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));
                // ToList forces the query to run here, inside the try, so a database error is
                // caught and reported as Sonuc 99.
                var list = new OBREVIK.View.BLL_VW_BA_BS().GetAll(a => a.CARI_ID == cariID).ToList();
                retVal.Sonuc = 1;
                retVal.SonucJSON = list;
            }
            catch (Exception ex)
            {
                retVal.Sonuc = 99;
                retVal.SonucJSON = ex;
            }

            return Ok(retVal);
        }

        /// <summary>
        /// kategori and aranan are passed as read and may be null; both dates are required. ToList
        /// runs the query inside the try.
        /// </summary>
        [HttpPost]
        public IHttpActionResult URETIM_RAPORLARI()
        {
            MELVEREX.Entities.IslemSonucu retVal = new MELVEREX.Entities.IslemSonucu();
            try
            {

                string aranan = HttpContext.Current.Request.Form.Get("aranan");
                string kategori = HttpContext.Current.Request.Form.Get("kategori");
                DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                var list = new OBREVIK.View.BLL_VW_URETIM_RAPORU().Listele(aranan, kategori, tarih1, tarih2).ToList();
                retVal.Sonuc = 1;
                retVal.SonucJSON = list;
            }
            catch (Exception ex)
            {
                retVal.Sonuc = 99;
                retVal.SonucJSON = ex;
            }
            return Ok(retVal);
        }

        /// <summary>
        /// Takes a single day and one required sales-person id; there is no date range.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SatisElemaniGunSonu()
        {
            MELVEREX.Entities.IslemSonucu retVal = new MELVEREX.Entities.IslemSonucu();
            try
            {
                int satisElemanID = int.Parse(HttpContext.Current.Request.Form.Get("satis_elemani_id"));
                DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                retVal.Sonuc = 1;
                retVal.SonucJSON = new OBREVIK.View.BLL_VW_RPR_GUNSONU().SatisElemaniGunsonuListesi(tarih1, satisElemanID);
            }
            catch (Exception ex)
            {
                retVal.Sonuc = 99;
                retVal.SonucJSON = ex;
            }
            return Ok(retVal);
        }

        /// <summary>
        /// Every input is optional. The ids default to -1, both dates to the current time, the
        /// search text to empty, and both lists to empty. A field replaces its default only when
        /// non-empty.
        /// </summary>
        [HttpPost]
        public IHttpActionResult GunSonu()
        {
            MELVEREX.Entities.IslemSonucu retVal = new MELVEREX.Entities.IslemSonucu();
            try
            {
                int satisElemanId = -1;
                int cariId = -1;
                // With neither date sent, both bounds are the current time (taken moments apart),
                // so the range is only as wide as whatever GunSonuGetirV2 does with it.
                DateTime tarih = DateTime.Now;
                DateTime tarih2 = DateTime.Now;
                List<int> satisElemanList = new List<int>();
                string aranan = "";
                List<short> moduleList = new List<short>();

                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("aranan")))
                {
                    aranan = HttpContext.Current.Request.Form.Get("aranan");
                }
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("satisElemanID")))
                {
                    satisElemanId = int.Parse(HttpContext.Current.Request.Form.Get("satisElemanID"));
                }
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("cariID")))
                {
                    cariId = int.Parse(HttpContext.Current.Request.Form.Get("cariID"));
                }
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("tarih")))
                {
                    tarih = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih"));
                }
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("tarih2")))
                {
                    tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                }
                // moduleNrList is a JSON array of shorts, for example "[1,4]". Elements outside
                // the short range make the deserializer throw, which ends in Sonuc 99.
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("moduleNrList")))
                {
                    moduleList = JsonConvert.DeserializeObject<List<short>>(HttpContext.Current.Request.Form.Get("moduleNrList"));
                }
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("satisElemanIdList")))
                {
                    satisElemanList = JsonConvert.DeserializeObject<List<int>>(HttpContext.Current.Request.Form.Get("satisElemanIdList"));
                }




                retVal.Sonuc = 1;
                retVal.SonucJSON = new OBREVIK.View.BLL_VW_CLEKSTRE().GunSonuGetirV2(tarih, tarih2, cariId, satisElemanId, aranan, moduleList, satisElemanList);
            }
            catch (Exception ex)
            {
                retVal.Sonuc = 99;
                retVal.SonucJSON = ex;
            }
            return Ok(retVal);
        }

        /// <summary>
        /// Both filters are optional: -1 for the single sales person and an empty list when no JSON
        /// array is sent.
        /// </summary>
        [HttpPost]
        public IHttpActionResult AlimSatimRaporu()
        {
            MELVEREX.Entities.IslemSonucu retVal = new MELVEREX.Entities.IslemSonucu();
            try
            {
                int satisElemanId = -1;
                List<int> satisElemanList = new List<int>();

                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("satisElemanID")))
                {
                    satisElemanId = int.Parse(HttpContext.Current.Request.Form.Get("satisElemanID"));
                }
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("satisElemanIdList")))
                {
                    satisElemanList = JsonConvert.DeserializeObject<List<int>>(HttpContext.Current.Request.Form.Get("satisElemanIdList"));
                }

                retVal.Sonuc = 1;
                retVal.SonucJSON = new OBREVIK.View.BLL_VW_ALIM_SATIM().GetAlimSatimRaporu(satisElemanId, satisElemanList);
            }
            catch (Exception ex)
            {
                retVal.Sonuc = 99;
                retVal.SonucJSON = ex;
            }
            return Ok(retVal);
        }

        /// <summary>
        /// Every input is optional. Without dates the range spans 2000-01-01 to 2100-01-01, so in
        /// effect no date filter applies. sign defaults to 0 and the ids to -1.
        /// </summary>
        [HttpPost]
        public IHttpActionResult AyrintiliTahsilatRaporu()
        {
            MELVEREX.Entities.IslemSonucu retVal = new MELVEREX.Entities.IslemSonucu();
            try
            {

                string aranan = "";
                int satisElemanId = -1;
                int cariId = -1;
                short sign = 0;
                DateTime tarih1 = new DateTime(2000, 1, 1);
                DateTime tarih2 = new DateTime(2100, 1, 1);
                List<int> satisElemanList = new List<int>();

                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("aranan")))
                {
                    aranan = HttpContext.Current.Request.Form.Get("aranan");
                }
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("cariID")))
                {
                    cariId = int.Parse(HttpContext.Current.Request.Form.Get("cariID"));
                }
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("satisElemanID")))
                {
                    satisElemanId = int.Parse(HttpContext.Current.Request.Form.Get("satisElemanID"));
                }
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("sign")))
                {
                    sign = short.Parse(HttpContext.Current.Request.Form.Get("sign"));
                }
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("tarih1")))
                {
                    tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                }
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("tarih2")))
                {
                    tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                }
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("satisElemanIdList")))
                {
                    satisElemanList = JsonConvert.DeserializeObject<List<int>>(HttpContext.Current.Request.Form.Get("satisElemanIdList"));
                }

                retVal.Sonuc = 1;
                retVal.SonucJSON = new OBREVIK.View.BLL_VW_AYRINTILI_TAHSILAT_ODEME().GetAyrintiliTahsilatRaporu(aranan, satisElemanId, cariId, sign, tarih1, tarih2, satisElemanList);
            }
            catch (Exception ex)
            {
                retVal.Sonuc = 99;
                retVal.SonucJSON = ex;
            }
            return Ok(retVal);
        }

        /// <summary>
        /// Reads cheque/note rows for one roll reference, either from the default view or from the
        /// view of a company/period given by firmaDonemBilgi.
        /// </summary>
        [HttpPost]
        public IHttpActionResult CekSenetHareketleri_ByRollRef()
        {
            try
            {
                // This local A_MODEL hides the class field and is built from BaseRepository.conStr
                // rather than conStrDoldur().
                MELVEREX.Model.A_MODEL model = new MELVEREX.Model.A_MODEL(MELVEREX.BaseRepository.conStr);
                int rollref = int.Parse(HttpContext.Current.Request.Form.Get("rollref"));
                string firmaDonemBilgi = HttpContext.Current.Request.Form.Get("firmaDonemBilgi");

                var result = new List<MELVEREX.Model.VW_001_01_CSCARD_WITH_ROLLREF>();
                if (!string.IsNullOrEmpty(firmaDonemBilgi))
                {
                    // The value becomes part of a view name, so only letters, digits and
                    // underscores are allowed. A value such as 001_01 passes, while one containing
                    // a space, dash or quote throws ArgumentException and gives Sonuc 99.
                    if (!Regex.IsMatch(firmaDonemBilgi, "^[A-Za-z0-9_]+$"))
                    {
                        throw new ArgumentException("firmaDonemBilgi");
                    }
                    // The query text names the view VW_{firmaDonemBilgi}_CSCARD_WITH_ROLLREF.
                    // rollref is an int, so only digits reach the text. SqlQuery maps result
                    // columns by name onto VW_001_01_CSCARD_WITH_ROLLREF, so the chosen view must
                    // expose matching columns.
                    result = model.Database.SqlQuery<MELVEREX.Model.VW_001_01_CSCARD_WITH_ROLLREF>($"select * from VW_{firmaDonemBilgi}_CSCARD_WITH_ROLLREF where ROLLREF = {rollref}").ToList();
                }
                else
                {
                    // Without a company/period value the query goes through the mapped VW_001_01
                    // set with a LINQ filter instead of raw SQL.
                    result = model.VW_001_01_CSCARD_WITH_ROLLREF.Where(a => a.ROLLREF == rollref).ToList();
                }

                MELVEREX.Entities.IslemSonucu iSonuc = new MELVEREX.Entities.IslemSonucu();
                iSonuc.SonucJSON = result;
                iSonuc.Sonuc = 1;
                return Ok(iSonuc);
            }
            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu iSonuc = new MELVEREX.Entities.IslemSonucu();
                iSonuc.SonucEx = ex;
                iSonuc.Sonuc = 99;
                return Ok(iSonuc);
            }
        }

        /// <summary>
        /// cari_id is optional; when present it must be an integer.
        /// </summary>
        [HttpPost]
        public IHttpActionResult MusteriRiskRaporu()
        {

            try
            {
                int cariId = -1;
                if (HttpContext.Current.Request.Form.Get("cari_id") != null)
                {
                    cariId = int.Parse(HttpContext.Current.Request.Form.Get("cari_id"));

                }
                MELVEREX.Entities.IslemSonucu result = new MELVEREX.Entities.IslemSonucu();

                result.Sonuc = 1;
                // The predicate keeps rows of the given account, or every row when cariId is -1
                // because the second test is then true for all. For example, cariId 57 returns
                // only LOGICALREF 57.
                result.SonucJSON = new OBREVIK.View.BLL_VW_RPR_MUSTERI_RISK_RAPORU().GetAll(a => a.LOGICALREF == cariId || -1 == cariId).ToList();

                return Ok(result);
            }
            catch (Exception ex)
            {

                var result = new MELVEREX.Entities.IslemSonucu();
                result.Sonuc = 99;
                result.SonucEx = ex;
                return Ok(result);
            }
        }

        /// <summary>
        /// All inputs are optional: sales person -1, an empty id list and the current calendar year
        /// when not sent.
        /// </summary>
        [HttpPost]
        public IHttpActionResult AylikSatisElemaniBazliTahsilatListesi()
        {

            try
            {
                int satisElemanID = -1;
                List<int> satisElemanIdList = new List<int>();
                int year = DateTime.Now.Year;

                // Only a null check, so an explicitly empty slsmanRef reaches int.Parse and
                // throws, giving Sonuc 99.
                if (HttpContext.Current.Request.Form.Get("slsmanRef") != null)
                {
                    satisElemanID = int.Parse(HttpContext.Current.Request.Form.Get("slsmanRef"));
                }

                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("satisElemanIdList")))
                {
                    satisElemanIdList = JsonConvert.DeserializeObject<List<int>>(HttpContext.Current.Request.Form.Get("satisElemanIdList"));
                }

                if (HttpContext.Current.Request.Form.Get("year") != null)
                {
                    year = int.Parse(HttpContext.Current.Request.Form.Get("year"));
                }

                MELVEREX.Entities.IslemSonucu result = new MELVEREX.Entities.IslemSonucu();

                result.Sonuc = 1;
                result.SonucJSON = new OBREVIK.BLL_MODELSIZ().AylikSatisElemaniBazliTahsilatListesi(satisElemanID, satisElemanIdList, year);

                return Ok(result);
            }
            catch (Exception ex)
            {

                var result = new MELVEREX.Entities.IslemSonucu();
                result.Sonuc = 99;
                result.SonucEx = ex;
                return Ok(result);
            }
        }

        /// <summary>
        /// Dates and trCodeArray are required; the array is JSON, for example "[7,8]". A missing
        /// array makes DeserializeObject fail, which ends in the 99 branch.
        /// </summary>
        [HttpPost]
        public IHttpActionResult CiroRaporlari()
        {
            MELVEREX.Entities.IslemSonucu result = new MELVEREX.Entities.IslemSonucu();
            try
            {
                var aranan = "";
                var tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                var tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                var trCodeArray = JsonConvert.DeserializeObject<List<short>>(HttpContext.Current.Request.Form.Get("trCodeArray"));
                result.Sonuc = 1;
                result.SonucJSON = new OBREVIK.View.BLL_VW_ALIS_SATIS_CIRO().GetAll(
                                    a => trCodeArray.Contains(a.TRCODE ?? -1) &&
                                        (a.CLCARD_CODE.Contains(aranan) ||
                                        a.CLCARD_CYPHCODE.Contains(aranan) ||
                                        a.CLCARD_SPECODE.Contains(aranan) ||
                                        a.CLCARD_DEFINITION_.Contains(aranan)) &&
                                        (a.DATE_.Value <= tarih2 && a.DATE_.Value >= tarih1));
                return Ok(result);
            }
            catch (Exception ex)
            {
                result.Sonuc = 99;
                result.SonucEx = ex;
                return Ok(result);
            }
        }

        /// <summary>
        /// Both dates are required; every other field is optional, with defaults of take 100, order
        /// 0, reverse 0 and an empty code list.
        /// </summary>
        [HttpPost]
        public IHttpActionResult DetayliMalzemeRaporlari()
        {

            MELVEREX.Entities.IslemSonucu result = new MELVEREX.Entities.IslemSonucu();
            try
            {
                var aranan = "";
                var cariKodu = "";
                var malzemeKodu = "";
                var trCodeArray = new List<short>();
                var take = 100;
                var tersIslem = 0;
                int siralama = 0;
                var tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                var tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("aranan")))
                {
                    aranan = HttpContext.Current.Request.Form.Get("aranan");
                }
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("cariKodu")))
                {
                    cariKodu = HttpContext.Current.Request.Form.Get("cariKodu");
                }

                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("malzemeKodu")))
                {
                    malzemeKodu = HttpContext.Current.Request.Form.Get("malzemeKodu");
                }
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("trCodeArray")))
                {
                    trCodeArray = JsonConvert.DeserializeObject<List<short>>(HttpContext.Current.Request.Form.Get("trCodeArray"));
                }
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("take")))
                {
                    take = int.Parse(HttpContext.Current.Request.Form.Get("take"));
                }
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("siralama")))
                {
                    siralama = int.Parse(HttpContext.Current.Request.Form.Get("siralama"));
                }
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("tersIslem")))
                {
                    tersIslem = int.Parse(HttpContext.Current.Request.Form.Get("tersIslem"));
                }

                result.Sonuc = 1;
                // The period number is taken from the firm configuration and parsed as int; if it
                // is not numeric, the parse throws and the call ends in Sonuc 99.
                result.SonucJSON = new OBREVIK.View.BLL_VW_SALES_ITEMS().DetayliMalzemeRaporlari(tarih1, tarih2, trCodeArray, cariKodu, malzemeKodu, take, int.Parse(MELVEREX.BaseRepository.firmaConfig.DonemNo), siralama, tersIslem);


                return Ok(result);
            }
            catch (Exception ex)
            {
                result.Sonuc = 99;
                result.SonucEx = ex;
                return Ok(result);
            }
        }

        /// <summary>
        /// Most filters are optional; lineType defaults to 100 when not sent. The dates stay null
        /// when absent, so MalzemeHareketGetir receives null bounds rather than invented ones.
        /// </summary>
        [HttpPost]
        public IHttpActionResult MalzemeHareketRaporlari()
        {
            MELVEREX.Entities.IslemSonucu result = new MELVEREX.Entities.IslemSonucu();
            try
            {
                var aranan = ""; short lineType = 100;
                List<short> trCodeArray = new List<short>();
                short depoNr = 0;
                DateTime? tarih1 = null;
                DateTime? tarih2 = null;
                short sadeceSatisElemanlilar = 0;
                string itemSpecode = "";
                string fisSpecode = "";
                short cancelled = 0;

                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("sadeceSatisElemanlilar")))
                {
                    sadeceSatisElemanlilar = short.Parse(HttpContext.Current.Request.Form.Get("sadeceSatisElemanlilar"));
                }

                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("aranan")))
                {
                    aranan = HttpContext.Current.Request.Form.Get("aranan");
                }
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("trCodeArray")))
                {
                    trCodeArray = JsonConvert.DeserializeObject<List<short>>(HttpContext.Current.Request.Form.Get("trCodeArray"));
                }
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("lineType")))
                {
                    lineType = short.Parse(HttpContext.Current.Request.Form.Get("lineType"));
                }
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("tarih1")))
                {
                    tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                }
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("tarih2")))
                {
                    tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));
                }
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("cancelled")))
                {
                    cancelled = short.Parse(HttpContext.Current.Request.Form.Get("cancelled"));
                }


                // depoNr is required even though other fields are optional; missing or non-numeric
                // values throw. itemSpecode and fisSpecode have no default and may be passed as
                // null.
                depoNr = short.Parse(HttpContext.Current.Request.Form.Get("depoNr"));
                itemSpecode = HttpContext.Current.Request.Form.Get("itemSpecode");
                fisSpecode = HttpContext.Current.Request.Form.Get("fisSpecode");

                result.Sonuc = 1;
                result.SonucJSON = new OBREVIK.View.BLL_VW_STLINE().MalzemeHareketGetir(aranan, lineType, trCodeArray, depoNr, itemSpecode, fisSpecode, tarih1, tarih2, sadeceSatisElemanlilar, cancelled);

                return Ok(result);
            }
            catch (Exception ex)
            {
                result.Sonuc = 99;
                result.SonucEx = ex;
                return Ok(result);
            }
        }

        /// <summary>
        /// With empty search text the IsNullOrEmpty test is true for every row, so all bank
        /// accounts come back; otherwise rows whose DEFINITION_ contains the text are returned.
        /// </summary>
        [HttpPost]
        public IHttpActionResult BankaDurumRaporu()
        {
            var result = new MELVEREX.Entities.IslemSonucu();
            try
            {
                var aranan = "";
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("aranan")))
                {
                    aranan = HttpContext.Current.Request.Form.Get("aranan");
                }

                result.Sonuc = 1;
                result.SonucJSON = new OBREVIK.View.BLL_VW_BANKA_DURUM().GetAll(a =>
                                    string.IsNullOrEmpty(aranan) || a.DEFINITION_.Contains(aranan)
                                );
                return Ok(result);
            }
            catch (Exception ex)
            {
                result.Sonuc = 99;
                result.SonucEx = ex;
                return Ok(result);
            }
        }

        /// <summary>
        /// bankaID and both dates are required; the search text is passed as read and may be null.
        /// </summary>
        [HttpPost]
        public IHttpActionResult BankaHareketRaporu()
        {
            var result = new MELVEREX.Entities.IslemSonucu();
            try
            {
                var aranan = HttpContext.Current.Request.Form.Get("aranan");
                var bankaID = int.Parse(HttpContext.Current.Request.Form.Get("bankaID"));
                DateTime tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                DateTime tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));

                result.Sonuc = 1;
                result.SonucJSON = new OBREVIK.View.BLL_VW_BANKA_HAREKET().Listele(aranan, tarih1, tarih2, bankaID);

                return Ok(result);
            }
            catch (Exception ex)
            {
                result.Sonuc = 99;
                result.SonucEx = ex;
                return Ok(result);
            }
        }

        /// <summary>
        /// Sonuc is preset to 1. Success returns from inside the try, while failure falls through
        /// to the final return with Sonuc 99 and the exception in SonucEx.
        /// </summary>
        [HttpPost]
        public IHttpActionResult MusteriDynEkstreRapor()
        {
            var result = new MELVEREX.Entities.IslemSonucu();
            result.Sonuc = 1;
            try
            {
                var cariID = int.Parse(HttpContext.Current.Request.Form.Get("cariID"));

                // Filters the dynamic statement view to one account by CLIENTREF; ToList runs the
                // query inside the try.
                result.SonucJSON = new OBREVIK.View.BLL_VIEW_DYN_EKSTRE().GetAll(a => a.CLIENTREF == cariID).ToList();
                return Ok(result);
            }
            catch (Exception ex)
            {
                result.Sonuc = 99;
                result.SonucEx = ex;

            }
            return Ok(result);
        }

        /// <summary>
        /// Sales-target actions start here and all share one layout: Sonuc preset to 1, success
        /// returns inside the try, and failure falls through to the final return with 99 and
        /// SonucEx.
        /// </summary>
        [HttpPost]
        public IHttpActionResult PlasiyerHedefleri()
        {
            var result = new MELVEREX.Entities.IslemSonucu();
            result.Sonuc = 1;
            try
            {
                var aranan = HttpContext.Current.Request.Form.Get("aranan");

                result.SonucJSON = new OBREVIK.BLL_MMX_PLASIYER_HEDEF().PlasiyerHedefleri(aranan);
                return Ok(result);
            }
            catch (Exception ex)
            {
                result.Sonuc = 99;
                result.SonucEx = ex;

            }
            return Ok(result);
        }

        /// <summary>
        /// plasiyerHedefID is required and must be an integer.
        /// </summary>
        [HttpPost]
        public IHttpActionResult PlasiyerHedefGetirID()
        {
            var result = new MELVEREX.Entities.IslemSonucu();
            result.Sonuc = 1;
            try
            {
                var plasiyerHedefID = int.Parse(HttpContext.Current.Request.Form.Get("plasiyerHedefID"));

                result.SonucJSON = new OBREVIK.BLL_MMX_PLASIYER_HEDEF().PlasiyerHedefGetirID(plasiyerHedefID);
                return Ok(result);
            }
            catch (Exception ex)
            {
                result.Sonuc = 99;
                result.SonucEx = ex;

            }
            return Ok(result);
        }

        /// <summary>
        /// The target arrives as a JSON object in the plasiyerHedef form field and is deserialized
        /// into MMX_PLASIYER_HEDEF. A missing or malformed field ends in Sonuc 99. Whatever
        /// EkleGuncelle returns is sent back as SonucJSON.
        /// </summary>
        [HttpPost]
        public IHttpActionResult PlasiyerHedefEkleGuncelle()
        {
            var result = new MELVEREX.Entities.IslemSonucu();
            result.Sonuc = 1;
            try
            {
                var hedef = JsonConvert.DeserializeObject<MELVEREX.Model.MMX_PLASIYER_HEDEF>(HttpContext.Current.Request.Form.Get("plasiyerHedef"));

                result.SonucJSON = new OBREVIK.BLL_MMX_PLASIYER_HEDEF().EkleGuncelle(hedef);
                return Ok(result);
            }
            catch (Exception ex)
            {
                result.Sonuc = 99;
                result.SonucEx = ex;

            }
            return Ok(result);
        }

        /// <summary>
        /// A successful delete is signalled only by Sonuc 1; SonucJSON is left unset.
        /// </summary>
        [HttpPost]
        public IHttpActionResult PlasiyerHedefSil()
        {
            var result = new MELVEREX.Entities.IslemSonucu();
            result.Sonuc = 1;
            try
            {
                var plasiyerHedefID = int.Parse(HttpContext.Current.Request.Form.Get("plasiyerHedefID"));

                new OBREVIK.BLL_MMX_PLASIYER_HEDEF().PlasiyerHedefSil(plasiyerHedefID);
                return Ok(result);
            }
            catch (Exception ex)
            {
                result.Sonuc = 99;
                result.SonucEx = ex;

            }
            return Ok(result);
        }

        /// <summary>
        /// Lists the detail rows of one target, selected by the required hedefID.
        /// </summary>
        [HttpPost]
        public IHttpActionResult PlasiyerHedefDetaylari()
        {
            var result = new MELVEREX.Entities.IslemSonucu();
            result.Sonuc = 1;
            try
            {
                var hedefID = int.Parse(HttpContext.Current.Request.Form.Get("hedefID"));

                result.SonucJSON = new OBREVIK.BLL_MMX_PLASIYER_HEDEF_DETAY().PlasiyerHedefDetaylari(hedefID);
                return Ok(result);
            }
            catch (Exception ex)
            {
                result.Sonuc = 99;
                result.SonucEx = ex;

            }
            return Ok(result);
        }

        /// <summary>
        /// Same as PlasiyerHedefEkleGuncelle, but the JSON comes from plasiyerHedefDetay and maps
        /// to MMX_PLASIYER_HEDEF_DETAY.
        /// </summary>
        [HttpPost]
        public IHttpActionResult PlasiyerHedefDetayEkleGuncelle()
        {
            var result = new MELVEREX.Entities.IslemSonucu();
            result.Sonuc = 1;
            try
            {
                var hedefDetay = JsonConvert.DeserializeObject<MELVEREX.Model.MMX_PLASIYER_HEDEF_DETAY>(HttpContext.Current.Request.Form.Get("plasiyerHedefDetay"));

                result.SonucJSON = new OBREVIK.BLL_MMX_PLASIYER_HEDEF_DETAY().EkleGuncelle(hedefDetay);
                return Ok(result);
            }
            catch (Exception ex)
            {
                result.Sonuc = 99;
                result.SonucEx = ex;

            }
            return Ok(result);
        }

        /// <summary>
        /// Deletes one target detail row; as with PlasiyerHedefSil, success carries no SonucJSON.
        /// </summary>
        [HttpPost]
        public IHttpActionResult PlasiyerHedefDetaySil()
        {
            var result = new MELVEREX.Entities.IslemSonucu();
            result.Sonuc = 1;
            try
            {
                var plasiyerHedefDetayID = int.Parse(HttpContext.Current.Request.Form.Get("plasiyerHedefDetayID"));

                new OBREVIK.BLL_MMX_PLASIYER_HEDEF_DETAY().PlasiyerHedefDetaySil(plasiyerHedefDetayID);
                return Ok(result);
            }
            catch (Exception ex)
            {
                result.Sonuc = 99;
                result.SonucEx = ex;

            }
            return Ok(result);
        }

        /// <summary>
        /// Takes no input; the whole serial/lot movement report comes from GetSeriLotHareketRaporu.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SeriLotHareketRaporu()
        {
            MELVEREX.Entities.IslemSonucu result = new MELVEREX.Entities.IslemSonucu();
            try
            {


                result.Sonuc = 1;
                result.SonucJSON = new OBREVIK.View.BLL_VW_SL_HAREKET().GetSeriLotHareketRaporu();

                return Ok(result);
            }
            catch (Exception ex)
            {
                result.Sonuc = 99;
                result.SonucJSON = ex;
                return Ok(result);
            }
        }

        /// <summary>
        /// Runs in two phases. Input parsing is done first, and a FormatException returns HTTP 400
        /// with a fixed message. The stored-procedure call is done next, and its failures return
        /// HTTP 200 with Sonuc 99.
        /// </summary>
        [HttpPost]
        public IHttpActionResult RotaDurumuListesi()
        {
            DateTime startDate;
            DateTime endDate;
            int personelId;

            // Tarihleri güvenli bir şekilde ayrıştırın
            try
            {
                startDate = DateTime.Parse(HttpContext.Current.Request.Form.Get("startDate"));
                endDate = DateTime.Parse(HttpContext.Current.Request.Form.Get("endDate"));
                personelId = int.Parse(HttpContext.Current.Request.Form.Get("personelId"));
            }
            catch (FormatException)
            {
                // The same date-format message is also returned when personelId is present but not
                // an integer, because that parse throws FormatException too.
                return BadRequest("Geçersiz tarih formatı. Lütfen tarihleri kontrol edin.");
            }

            MELVEREX.Entities.IslemSonucu result = new MELVEREX.Entities.IslemSonucu();
            try
            {
                // Parametre nesnesi oluşturun
                var parameters = new OBREVIK.SP.Parametre.ROTA.Parametre
                {
                    StartDate = startDate,
                    EndDate = endDate,
                    PersonelId = personelId
                };

                // Stored prosedürü çağırın
                var data = new OBREVIK.SP.BLL_SP_ROTA_DURUM().RotaDurumListesi(parameters);

                result.Sonuc = 1;
                result.SonucJSON = data;
                return Ok(result);
            }
            catch (Exception ex)
            {
                // Hata durumunda özel bir hata yanıtı döner
                result.Sonuc = 99;
                // Unlike the other actions, only the message text is sent, so the client receives
                // a string here and not a serialized exception.
                result.SonucJSON = ex.Message;
                return Ok(result);
            }
        }






    }
}
