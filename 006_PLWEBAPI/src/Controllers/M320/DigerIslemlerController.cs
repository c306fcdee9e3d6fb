/*
 * Exposes authenticated HTTP endpoints for a client app. The endpoints cover ID-mapping records,
 * extra column definitions, product/customer/category images stored under /assets/images, slider
 * file names, scale export rows, location tracking, ship-to addresses, database file uploads and
 * agenda log entries. Each action reads its input straight from HttpContext.Current form fields,
 * parses it, and hands it to a BLL_* class or to Entity Framework batch inserts. Every action
 * answers HTTP 200 with an IslemSonucu: Sonuc 1 means success and 99 means failure, with the
 * caught exception placed in SonucEx or, in some actions, SonucJSON. The actions share no state,
 * each creating its own BLL objects or A_MODEL context per call, so they can be called in any
 * order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Http;
using EntityFramework.Utilities;
using OBREVIK;
using OBREVIK.DorsaRel;
using OBREVIK.View;
using MELVEREX;
using MELVEREX.Entities;
using MELVEREX.Model;
using Newtonsoft.Json;
using PL_WEB_API.Models;

namespace PL_WEB_API.Controllers.M320
{
    /// <summary>
    /// Every action here requires an authenticated caller. Failures never surface as HTTP error
    /// codes, only as Sonuc 99 in the body, so clients must check Sonuc rather than the status
    /// code.
    /// </summary>
    [Authorize]
    public class DigerIslemlerController : ApiController
    {
        [HttpPost]
        public IHttpActionResult EslemeVerileri()
        {
            try
            {
                // A missing or non-numeric typeID makes int.Parse throw, which ends in the Sonuc
                // 99 branch.
                var typeID = int.Parse(HttpContext.Current.Request.Form.Get("typeID"));

                // ENT_SOURCE_REF is nullable, and .Value throws for any null row, so a single null
                // makes the whole call fail with 99.
                var liste = new BLL_PUN_PK_MAPPING().GetAll(a => a.TYPE_ID == typeID).Select(a => a.ENT_SOURCE_REF.Value).ToList();

                // The references are returned as one comma-separated string, not a JSON array; for
                // example refs 10 and 12 give "10,12", and no matches give "".
                return Ok(new IslemSonucu { SonucJSON = string.Join(",", liste), Sonuc = 1 });
            }
            catch (Exception exc)
            {
                return Ok(new IslemSonucu { SonucEx = exc, Sonuc = 99 });
            }
        }

        [HttpPost]
        public IHttpActionResult EslemeVerileriEkle()
        {
            try
            {
                var jsonVeri = HttpContext.Current.Request.Form.Get("EklenecekEslemeVerileri");

                // The form field must hold a JSON array of PUN_PK_MAPPING objects; a missing field
                // passes null to DeserializeObject, which throws and yields Sonuc 99.
                var eklenecekEslemeVerileri =
                    JsonConvert.DeserializeObject<List<PUN_PK_MAPPING>>(jsonVeri);

                var con = new A_MODEL(BaseRepository.conStr);

                // Inserts the whole list in a single EntityFramework.Utilities batch call instead
                // of adding entities one by one and calling SaveChanges.
                con.EFBatchOperation()
                    .For(con.PUN_PK_MAPPING)
                    .InsertAll(eklenecekEslemeVerileri);

                return Ok(new IslemSonucu { SonucJSON = "", Sonuc = 1 });
            }
            catch (Exception exc)
            {
                return Ok(new IslemSonucu { SonucEx = exc, Sonuc = 99 });
            }
        }
        [HttpGet]
        public IHttpActionResult MmxExColumns()
        {
            try
            {
                var list = new BLL_MMX_EXCOLUMNS().GetAll().OrderBy(a => a.SIRA).ToList();

                // Unlike most actions here, the list is serialized to a JSON string before being
                // placed in SonucJSON, so the client receives a string that it must parse again.
                return Ok(new IslemSonucu { SonucJSON = JsonConvert.SerializeObject(list), Sonuc = 1 });
            }
            catch (Exception exc)
            {
                return Ok(new IslemSonucu { SonucEx = exc, Sonuc = 99 });
            }
        }

        [HttpPost]
        public IHttpActionResult ResimKaydet()
        {
            try
            {
                // image_type must fit in a byte and default_image must be "true" or "false"
                // (case-insensitive); otherwise parsing throws and the call returns 99.
                var imgType = byte.Parse(HttpContext.Current.Request.Form.Get("image_type"));
                var defImage = bool.Parse(HttpContext.Current.Request.Form.Get("default_image"));
                var sourceRef = int.Parse(HttpContext.Current.Request.Form.Get("source_ref"));
                var title = HttpContext.Current.Request.Form.Get("title");
                var descr = HttpContext.Current.Request.Form.Get("descr");
                var base64 = HttpContext.Current.Request.Form.Get("base64");
                var imgName = HttpContext.Current.Request.Form.Get("image_name");
                var imgFolder = "";

                //image_type - 1 - stok,2 - cari,3 - kategori
                var rootPath = "";
                // Only types 1, 2 and 3 are mapped here, matching the stok/cari/kategori note
                // above.
                if (imgType == 1)
                {
                    rootPath = "stok";
                }
                else if (imgType == 2)
                {
                    rootPath = "cari";
                }
                else if (imgType == 3)
                {
                    rootPath = "kategori";
                }

                // Images are grouped per owner; for example type 1 and source_ref 42 give
                // /assets/images/stok/42.
                var rootPath2 = @"/assets/images/" + rootPath + @"/" + sourceRef;

                imgFolder = HttpContext.Current.Server.MapPath(rootPath2);

                // The base64 payload is written as a jpg named image_name inside the owner folder.
                new ImageOperations().SaveImageFromBase64(base64, imgFolder, imgName, "jpg", 800);

                // After the file is saved, the default-image routine runs for the same owner with
                // an empty name, the same way ResimSil calls it after a delete.
                new BLL_MMX_IMAGE().IslemSonrasiVarsayilanAyarla(HttpContext.Current.Server.MapPath(@"/assets"), sourceRef, imgType, "");

                return Ok(new IslemSonucu { Sonuc = 1 });
            }
            catch (Exception exc)
            {
                return Ok(new IslemSonucu { Sonuc = 99, SonucEx = exc });
            }
        }

        [HttpPost]
        public IHttpActionResult ResimSync()
        {
            try
            {
                var result = new IslemSonucu { Sonuc = 1 };

                // Runs the default-image sync across the whole /assets tree, not for a single
                // owner.
                new BLL_MMX_IMAGE().SyncResimlerVarsayilanAyarla(HttpContext.Current.Server.MapPath(@"/assets"));

                return Ok(result);
            }
            catch (Exception exc)
            {
                return Ok(new IslemSonucu { Sonuc = 99, SonucEx = exc });
            }
        }

        [HttpPost]
        public IHttpActionResult ResimListele()
        {
            try
            {
                var imgType = int.Parse(HttpContext.Current.Request.Form.Get("image_type"));
                var sourceRef = int.Parse(HttpContext.Current.Request.Form.Get("source_ref"));

                return Ok(new IslemSonucu
                {
                    Sonuc = 1,
                    SonucJSON = new BLL_MMX_IMAGE().UrunCariResimleriGetir(HttpContext.Current.Server.MapPath(@"/assets"), imgType, sourceRef)
                });
            }
            catch (Exception exc)
            {
                return Ok(new IslemSonucu { Sonuc = 99, SonucEx = exc });
            }
        }

        [HttpPost]
        public IHttpActionResult VarsayilanResimAyarla()
        {
            try
            {
                var imgType = int.Parse(HttpContext.Current.Request.Form.Get("image_type"));
                var sourceRef = int.Parse(HttpContext.Current.Request.Form.Get("source_ref"));
                var resimTitle = HttpContext.Current.Request.Form.Get("image_name");

                var result = new IslemSonucu { Sonuc = 1 };

                // Passes the chosen image_name to the routine, while ResimKaydet and ResimSil pass
                // an empty string.
                new BLL_MMX_IMAGE().IslemSonrasiVarsayilanAyarla(HttpContext.Current.Server.MapPath(@"/assets"), sourceRef, imgType, resimTitle);

                return Ok(result);
            }
            catch (Exception exc)
            {
                return Ok(new IslemSonucu { Sonuc = 99, SonucEx = exc });
            }
        }

        [HttpPost]
        public IHttpActionResult ResimSil()
        {
            try
            {
                var result = new IslemSonucu();

                // Path.GetFileName keeps only the last path segment, so "x/y/a.jpg" becomes
                // "a.jpg" and the delete stays inside the owner's folder.
                var resim_adi = Path.GetFileName(HttpContext.Current.Request.Form.Get("resim_adi"));
                var imgType = byte.Parse(HttpContext.Current.Request.Form.Get("image_type"));
                var sourceRef = int.Parse(HttpContext.Current.Request.Form.Get("source_ref"));

                // This mapping differs from ResimKaydet: 1 is stok, 3 is kategori, and any other
                // value falls back to cari. For example, type 3, owner 42 and "a.jpg" resolve to
                // /assets/images/kategori/42/a.jpg.
                var dosyaYolu = HttpContext.Current.Server.MapPath(
                    @"/assets/images/" + (imgType == 1 ? "stok" : imgType == 3 ? "kategori" : "cari") + @"/" + sourceRef + @"/" + resim_adi);

                var fileOp = new FileInfo(dosyaYolu);
                // A file that does not exist is not treated as an error, and the default-image
                // routine still runs afterwards.
                if (fileOp.Exists)
                {
                    fileOp.Delete();
                }

                new BLL_MMX_IMAGE().IslemSonrasiVarsayilanAyarla(HttpContext.Current.Server.MapPath(@"/assets"), sourceRef, imgType, "");

                result.Sonuc = 1;
                return Ok(result);
            }
            catch (Exception exc)
            {
                return Ok(new IslemSonucu { Sonuc = 99, SonucEx = exc });
            }
        }

        [HttpGet]
        public IHttpActionResult SliderResimleri()
        {
            try
            {
                var fileNames = new List<string>();
                // GetFiles throws if the slider folder is missing; that exception is returned in
                // SonucJSON, not SonucEx.
                var dirFiles = new DirectoryInfo(HttpContext.Current.Server.MapPath(@"/assets/images/slider")).GetFiles();
                foreach (var item in dirFiles)
                {
                    // Only bare file names are returned, without paths, so the client must build
                    // the URL under /assets/images/slider itself.
                    fileNames.Add(item.Name);
                }
                return Ok(new IslemSonucu { Sonuc = 1, SonucJSON = fileNames });
            }
            catch (Exception exc)
            {
                return Ok(new IslemSonucu { Sonuc = 99, SonucJSON = exc });
            }
        }

        [HttpGet]
        public IHttpActionResult TeraziExcel()
        {
            try
            {
                var con = new A_MODEL(BaseRepository.conStr);

                return Ok(new IslemSonucu
                {
                    Sonuc = 1,
                    SonucJSON = new BLL_VW_TERAZI_EXCEL().GetAll()
                    .ToList()
                });
            }
            catch (Exception exc)
            {
                return Ok(new IslemSonucu { Sonuc = 99, SonucJSON = exc });
            }
        }

        [HttpPost]
        public IHttpActionResult KonumKayit()
        {
            try
            {
                var result = new IslemSonucu();

                // konum_json must be a JSON array of KonumEnt. A null or missing field makes
                // DeserializeObject throw, so the call returns 99.
                var konumListesi = JsonConvert.DeserializeObject<List<KonumEnt>>(HttpContext.Current.Request.Form.Get("konum_json"));

                var katilacakKonumlar = new List<MMX_CLIENT_GEO_POS>();

                // Each incoming point is copied field by field into a new entity. The client's
                // PK_ID is not copied, so the database assigns its own keys.
                foreach (var item in konumListesi)
                {
                    var k = new MMX_CLIENT_GEO_POS();
                    k.DOGRULUK = item.DOGRULUK;
                    k.RAKIM = item.RAKIM;
                    k.RAKIM_DOGRULUK = item.RAKIM_DOGRULUK;
                    k.KULLANICI_ID = item.KULLANICI_ID;
                    k.BASLIK = item.BASLIK;
                    k.CARI_ID = item.CARI_ID;
                    k.ENLEM = item.ENLEM;
                    k.BOYLAM = item.BOYLAM;
                    k.KONUM_TURU = item.KONUM_TURU;
                    k.ISLEM_TARIHI = item.ISLEM_TARIHI;
                    k.HIZ = item.HIZ;
                    k.KAYNAK_REF = item.KAYNAK_REF;
                    k.BELGE_NO = item.BELGE_NO;
                    katilacakKonumlar.Add(k);
                }

                var con = new A_MODEL(BaseRepository.conStr);
                // All points are inserted in one batch, so a failure affects the whole call and
                // the client receives 99 instead of a partial list.
                con.EFBatchOperation()
                    .For(con.MMX_CLIENT_GEO_POS)
                    .InsertAll(katilacakKonumlar);

                // The client's own PK_ID values are echoed back as acknowledgement, so the client
                // can mark exactly those local points as sent.
                result.SonucJSON = konumListesi.Select(a => a.PK_ID).ToList();
                result.Sonuc = 1;
                return Ok(result);
            }
            catch (Exception exc)
            {
                return Ok(new IslemSonucu { SonucEx = exc, Sonuc = 99 });
            }
        }

        [HttpPost]
        public IHttpActionResult KonumBilgisiGetir()
        {
            try
            {
                var aranan = HttpContext.Current.Request.Form.Get("aranan");
                // double.Parse and int.Parse use the server's current culture; every field is
                // required, and any missing or badly formatted value ends in Sonuc 99.
                var hiz1 = double.Parse(HttpContext.Current.Request.Form.Get("hiz1"));
                var hiz2 = double.Parse(HttpContext.Current.Request.Form.Get("hiz2"));
                var kullaniciId = int.Parse(HttpContext.Current.Request.Form.Get("kullanici_id"));
                var konumTurId = int.Parse(HttpContext.Current.Request.Form.Get("konum_tur_id"));

                var liste = new BLL_VW_CLIENT_GEOPOS().Ara(aranan, hiz1, hiz2, kullaniciId, konumTurId);

                return Ok(new IslemSonucu
                {
                    SonucJSON = liste,
                    Sonuc = 1
                });
            }
            catch (Exception exc)
            {
                return Ok(new IslemSonucu { SonucEx = exc, Sonuc = 99 });
            }
        }

        [HttpPost]
        public IHttpActionResult DetayliKonumBilgisiGetir()
        {
            try
            {
                var aranan = HttpContext.Current.Request.Form.Get("aranan");
                var hiz1 = double.Parse(HttpContext.Current.Request.Form.Get("hiz1"));
                var hiz2 = double.Parse(HttpContext.Current.Request.Form.Get("hiz2"));
                var kullaniciId = int.Parse(HttpContext.Current.Request.Form.Get("kullanici_id"));
                var konumTurId = int.Parse(HttpContext.Current.Request.Form.Get("konum_tur_id"));
                // The date range is required here; DateTime.Parse also follows the server culture,
                // so the client's date format must match it.
                var tarih1 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih1"));
                var tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));

                var liste = new BLL_VW_CLIENT_GEOPOS_DETAIL().Ara(aranan, hiz1, hiz2, kullaniciId, konumTurId, tarih1, tarih2);

                return Ok(new IslemSonucu
                {
                    SonucJSON = liste,
                    Sonuc = 1
                });
            }
            catch (Exception exc)
            {
                return Ok(new IslemSonucu { SonucEx = exc, Sonuc = 99 });
            }
        }

        [HttpPost]
        public IHttpActionResult DetayliKonumBilgisiGetir_V2()
        {
            try
            {
                // belgeNo may be missing and is then passed on as null; only konum_tur_id is
                // required.
                var belgeNo = HttpContext.Current.Request.Form.Get("belgeNo");
                var konumTurId = int.Parse(HttpContext.Current.Request.Form.Get("konum_tur_id"));

                var liste = new BLL_VW_MMX_CLIENT_GEO_POS_DETAILS().Listele(belgeNo, konumTurId);

                return Ok(new IslemSonucu
                {
                    SonucJSON = liste,
                    Sonuc = 1
                });
            }
            catch (Exception exc)
            {
                return Ok(new IslemSonucu { SonucEx = exc, Sonuc = 99 });
            }
        }

        [HttpPost]
        public IHttpActionResult KonumRaporlariGetir()
        {
            // rst is created outside the try so that the catch block can fill in the same object.
            var rst = new IslemSonucu();
            try
            {
                var satisElemanIdList = new List<int>();
                var cariId = -1;
                var clientId = -1;
                // Every filter is optional. The defaults are an empty search text, -1 for the
                // customer and client IDs, empty type and salesperson lists, and the 24 hours
                // ending now.
                var aranan = HttpContext.Current.Request.Form.Get("aranan") ?? "";
                var tarih1 = DateTime.Now.AddDays(-1);
                var tarih2 = DateTime.Now;
                var konumTurleri = new List<int>();

                // Each default is replaced only when its field is present and non-empty. For
                // example, sending only tarih1=2020-01-01 keeps tarih2 at the current time and
                // leaves all ID filters at -1 or empty.
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("cariID")))
                {
                    cariId = int.Parse(HttpContext.Current.Request.Form.Get("cariID"));
                }
                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("clientID")))
                {
                    clientId = int.Parse(HttpContext.Current.Request.Form.Get("clientID"));
                }

                if (!string.IsNullOrEmpty(HttpContext.Current.Request.Form.Get("konumTurleri")))
                {
                    // konumTurleri and satisElemanIdList must be JSON arrays of integers, such as
                    // [1,3], and not comma-separated text.
                    konumTurleri = JsonConvert.DeserializeObject<List<int>>(HttpContext.Current.Request.Form.Get("konumTurleri"));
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
                    satisElemanIdList = JsonConvert.DeserializeObject<List<int>>(HttpContext.Current.Request.Form.Get("satisElemanIdList"));
                }

                var konumRaporlariGetir = new BLL_VW_MMX_CLIENT_LOCATION_DETAILS().KonumRaporlariGetir(aranan, clientId, cariId, konumTurleri, tarih1, tarih2, satisElemanIdList);

                rst.Sonuc = 1;
                rst.SonucJSON = konumRaporlariGetir;

                return Ok(rst);
            }
            catch (Exception exc)
            {
                rst.Sonuc = 99;
                rst.SonucJSON = exc;
                return Ok(rst);
            }
        }

        [HttpGet]
        public IHttpActionResult SevkAdresleri()
        {
            try
            {
                var result = new IslemSonucu();

                result.SonucJSON = new BLL_VIEW_SHIPINFO().SevkAdresleri();
                result.Sonuc = 1;

                return Ok(result);
            }
            catch (Exception exc)
            {
                // On failure this action still reports Sonuc 1, with an empty address list and the
                // exception in SonucEx, so the client always receives a list.
                return Ok(new IslemSonucu { SonucEx = exc, Sonuc = 1, SonucJSON = new List<VW_001_SHIPINFO>() });
            }
        }

        [HttpPost]
        public IHttpActionResult VeritabaniYedekle()
        {
            try
            {
                var b64File = HttpContext.Current.Request.Form.Get("b64File");
                // A new GUID file name is used for each upload, so uploads never overwrite one
                // another. The /assets/dbFiles folder must already exist, because WriteAllBytes
                // does not create directories.
                var dosyaKonumu = HttpContext.Current.Server.MapPath(@"/assets/dbFiles/" + Guid.NewGuid().ToString() + ".db");
                // Invalid base64 makes Convert.FromBase64String throw a FormatException, and
                // nothing is written in that case.
                File.WriteAllBytes(dosyaKonumu, Convert.FromBase64String(b64File));

                return Ok(new IslemSonucu { Sonuc = 1 });
            }
            catch (Exception exc)
            {
                return Ok(new IslemSonucu { Sonuc = 99, SonucEx = exc });
            }
        }

        [HttpPost]
        public IHttpActionResult AjandaKayitEkleGuncelle()
        {
            var rst = new IslemSonucu();
            try
            {
                // The log field holds one MMX_LOG as JSON; a missing field makes DeserializeObject
                // throw and the call returns 99.
                var log = JsonConvert.DeserializeObject<MMX_LOG>(HttpContext.Current.Request.Form.Get("log"));
                rst.Sonuc = 1;

                // LOG_TURU is forced to AJANDA before saving, whatever the client sent, so this
                // endpoint only ever writes agenda records.
                log.LOG_TURU = (short)LogTuruEnum.AJANDA;

                // A positive ID means the record already exists and is updated; zero or a negative
                // ID creates a new record.
                if (log.ID > 0)
                {
                    new BLL_LOG().Update(log);
                }
                else
                {
                    new BLL_LOG().Add(log);
                }

                // The saved object is echoed back so the client can see the stored state.
                rst.SonucJSON = log;
            }
            catch (Exception exc)
            {
                rst.Sonuc = 99;
                rst.SonucEx = exc;
            }

            return Ok(rst);
        }

        [HttpPost]
        public IHttpActionResult AjandaKayitlariGetir()
        {
            var rst = new IslemSonucu();
            try
            {
                // A missing field falls back to "-1", which turns off that filter. A field that is
                // present but empty still reaches int.Parse and makes it throw.
                var kullaniciId = int.Parse(HttpContext.Current.Request.Form.Get("kullaniciID") ?? "-1");
                var cariId = int.Parse(HttpContext.Current.Request.Form.Get("cariID") ?? "-1");

                rst.Sonuc = 1;
                // Each ID filter applies only when its value is above 0, while the AJANDA type
                // filter always applies. For example, kullaniciID=5 with no cariID returns every
                // agenda entry for person 5 across all customers.
                rst.SonucJSON = new BLL_VW_LOG().GetAll(e =>
                   (kullaniciId > 0 ? e.PERSONEL_ID == kullaniciId : true) &&
                   (cariId > 0 ? e.CARI_ID == cariId : true) &&
                   e.LOG_TURU == (short)LogTuruEnum.AJANDA
                ).ToList();
            }

            catch (Exception exc)
            {
                rst.Sonuc = 99;
                rst.SonucEx = exc;
            }

            return Ok(rst);
        }

        [HttpPost]
        public IHttpActionResult AjandaKayitGetirIdyeGore()
        {
            var rst = new IslemSonucu();
            try
            {
                // A missing kayitID becomes -1, so the query normally finds nothing and SonucJSON
                // is null while Sonuc stays 1.
                var kayitID = int.Parse(HttpContext.Current.Request.Form.Get("kayitID") ?? "-1");

                rst.Sonuc = 1;
                // Reads from BLL_LOG rather than the BLL_VW_LOG view used by the list action, and
                // it does not filter by LOG_TURU.
                rst.SonucJSON = new BLL_LOG().GetAll(e => e.ID == kayitID).FirstOrDefault();
            }

            catch (Exception exc)
            {
                rst.Sonuc = 99;
                rst.SonucEx = exc;
            }

            return Ok(rst);
        }

        [HttpPost]
        public IHttpActionResult AjandaKayitSil()
        {
            var rst = new IslemSonucu();
            try
            {
                var kayitID = int.Parse(HttpContext.Current.Request.Form.Get("kayitID") ?? "-1");

                rst.Sonuc = 1;
                // A stub entity carrying only the ID is passed to Delete, and whatever Delete
                // returns is sent back to the client in SonucJSON.
                rst.SonucJSON = new BLL_LOG().Delete(new MMX_LOG { ID = kayitID });
            }

            catch (Exception exc)
            {
                rst.Sonuc = 99;
                rst.SonucEx = exc;
            }

            return Ok(rst);
        }
    }
}
