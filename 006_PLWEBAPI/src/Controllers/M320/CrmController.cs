/*
 * Exposes visit records over HTTP: saving, listing and deleting visits and their detail rows,
 * listing and saving visit status and reference lookup rows, and bulk-saving a batch of new
 * visits. Write actions read a JSON string from a posted form field, deserialize it into an
 * entity, and hand it to a BLL_* class, where an ID of -1 chooses Add and any other ID chooses
 * Update. Read actions query a new A_MODEL context built from BaseRepository.conStr. Every action
 * returns HTTP 200 with an IslemSonucu whose Sonuc carries the outcome, so callers must inspect
 * Sonuc rather than the status code. Each action creates its own context and BLL objects, so no
 * state is shared between requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;

using MELVEREX.Entities;
using MELVEREX.Entities.Objects;
using MELVEREX.Model;
using OBREVIK;
using Newtonsoft.Json;
using MELVEREX;
using EntityFramework.Utilities;

namespace PL_WEB_API.Controllers.M320
{
    /// <summary>
    /// The class-level attribute puts every action behind authentication. Exceptions are caught
    /// inside each action and reported in the body, never as an HTTP error status.
    /// </summary>
    [Authorize]
    public class CrmController : ApiController
    {
        [HttpPost]
        public IHttpActionResult ZiyaretEkleGuncelle()
        {
            try
            {
                // The visit arrives as a JSON string in the "ziyaret" form field. If the field is
                // missing or holds bad JSON, the call fails and the catch answers with Sonuc 99.
                string data = HttpContext.Current.Request.Form.Get("ziyaret");
                MMX_CLCARD_VISITOR ziyaret = JsonConvert.DeserializeObject<MMX_CLCARD_VISITOR>(data);

                // -1 is the marker for a new visit; any other ID is treated as an existing row to
                // update.
                if(ziyaret.ID == -1)
                    new BLL_CLCARD_VISITOR().Add(ziyaret);
                else
                    new BLL_CLCARD_VISITOR().Update(ziyaret);

                IslemSonucu islem = new IslemSonucu();
                islem.Sonuc = 1;
                // The saved entity is echoed back to the caller in SonucJSON.
                islem.SonucJSON = ziyaret;
                return Ok(islem);
            }
            catch(Exception ex)
            {
                // The shared error shape used by most actions: Sonuc 99, with the exception object
                // itself placed in SonucJSON for serialization.
                IslemSonucu islem = new IslemSonucu();
                islem.Sonuc = 99;
                islem.SonucJSON = ex;
                return Ok(islem);
            }
        }

        [HttpPost]
        public IHttpActionResult ZiyaretDetayEkleGuncelle()
        {
            try
            {
                string data = HttpContext.Current.Request.Form.Get("ziyaretDetay");
                MMX_CLCARD_VISITOR_DETAIL ziyaretDetay = JsonConvert.DeserializeObject<MMX_CLCARD_VISITOR_DETAIL>(data);

                if (ziyaretDetay.ID == -1)
                    new BLL_CLCARD_VISITOR_DETAIL().Add(ziyaretDetay);
                else
                    new BLL_CLCARD_VISITOR_DETAIL().Update(ziyaretDetay);

                // A null STATUS counts as 0, so any status other than 1 is copied up to the parent
                // visit. For example, detail STATUS 3 sets the visit to 3, and null sets the
                // visit's STATUS to null. STATUS 1 leaves the visit untouched.
                if((ziyaretDetay.STATUS ?? 0) != 1)
                {
                    // The context is used only to load the parent visit by CLCARD_VISITOR_ID; the
                    // change is written back through BLL_CLCARD_VISITOR.
                    A_MODEL dbCore = new A_MODEL(BaseRepository.conStr);
                    MMX_CLCARD_VISITOR mainVisitor = dbCore.MMX_CLCARD_VISITOR.Where(a => a.ID == ziyaretDetay.CLCARD_VISITOR_ID).SingleOrDefault();
                    mainVisitor.STATUS = ziyaretDetay.STATUS;
                    new BLL_CLCARD_VISITOR().Update(mainVisitor);
                }

                IslemSonucu islem = new IslemSonucu();
                islem.Sonuc = 1;
                islem.SonucJSON = ziyaretDetay;
                return Ok(islem);
            }
            catch (Exception ex)
            {
                IslemSonucu islem = new IslemSonucu();
                islem.Sonuc = 99;
                islem.SonucJSON = ex;
                return Ok(islem);
            }
        }

        [HttpPost]
        public IHttpActionResult ZiyaretListesi()
        {
            try
            {
                // Each filter starts at a default that disables it: -1 for the ints and an empty
                // list for the lists. The date window defaults to five years back through
                // tomorrow.
                A_MODEL dbCore = new A_MODEL(BaseRepository.conStr);
                int cariId = -1;
                int type = -1;
                DateTime tarih = DateTime.Now.AddYears(-5);
                DateTime tarih2 = DateTime.Now.AddDays(1);
                List<int> referansList = new List<int>();
                List<int> statusList = new List<int>();
                int referansType = -1;
                int incSlsman = -1;
                int tempID = -1;

                // Optional fields are parsed only when present. A present but non-numeric or
                // unparseable value throws and ends in the Sonuc 99 branch.
                if (HttpContext.Current.Request.Form.Get("cariId") != null)
                    cariId = int.Parse(HttpContext.Current.Request.Form.Get("cariId"));

                if (HttpContext.Current.Request.Form.Get("type") != null)
                    type = int.Parse(HttpContext.Current.Request.Form.Get("type"));

                if (HttpContext.Current.Request.Form.Get("referansListesi") != null)
                {
                    //[3,4,6]
                    referansList = JsonConvert.DeserializeObject<List<int>>(HttpContext.Current.Request.Form.Get("referansListesi"));
                }

                if (HttpContext.Current.Request.Form.Get("referans_type") != null)
                    referansType = int.Parse(HttpContext.Current.Request.Form.Get("referans_type"));

                if (HttpContext.Current.Request.Form.Get("statusListesi") != null)
                {
                    //[3,4,6]
                    statusList = JsonConvert.DeserializeObject<List<int>>(HttpContext.Current.Request.Form.Get("statusListesi"));
                }

                if (HttpContext.Current.Request.Form.Get("ilgili") != null)
                    incSlsman = int.Parse(HttpContext.Current.Request.Form.Get("ilgili"));

                if (HttpContext.Current.Request.Form.Get("tarih") != null)
                    tarih = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih"));

                if (HttpContext.Current.Request.Form.Get("tarih2") != null)
                    tarih2 = DateTime.Parse(HttpContext.Current.Request.Form.Get("tarih2"));

                if (HttpContext.Current.Request.Form.Get("temp_id") != null)
                    tempID = int.Parse(HttpContext.Current.Request.Form.Get("temp_id"));

                // The upper bound is pushed one day later and compared with a strict less-than. A
                // posted tarih2 of day D at midnight therefore admits every OP_DATE up to the end
                // of D. The default becomes two days ahead. The lower bound stays strict, so a row
                // exactly at tarih is excluded.
                tarih2 = tarih2.AddDays(1);
                IslemSonucu islem = new IslemSonucu();

                islem.Sonuc = 1;
                // Each clause is true when its filter is at its default, so only supplied filters
                // narrow the view. Rows are ordered by ID descending and capped at 100, giving the
                // newest 100 matches. The query is composed here and runs when the response is
                // serialized.
                islem.SonucJSON = dbCore.VW_MMX_CLIENT_VISITOR
                    .Where(a =>
                    (cariId == -1 ? true : a.CLCARD_ID == cariId)
                    && (type == -1 ? true : a.TYPE == type)
                    && (referansList.Count > 0 ? referansList.Contains(a.REFERENCE_SOURCE_REF.Value) : true)
                    && (referansType == -1 ? true : a.REFERENCE_TYPE == referansType)
                    && (statusList.Count > 0 ? statusList.Contains(a.STATUS.Value) : true)
                    && (incSlsman == -1 ? true : incSlsman == a.INC_SLSMAN_ID)
                    && (a.OP_DATE > tarih && a.OP_DATE < tarih2)
                    && (tempID == -1 ? true : a.TEMP_ID == tempID)
                    ).OrderByDescending(a=> a.ID).Take(100);

                return Ok(islem);
            }
            catch (Exception ex)
            {
                IslemSonucu islem = new IslemSonucu();
                islem.Sonuc = 99;
                islem.SonucJSON = ex;
                return Ok(islem);
            }
        }

        [HttpPost]
        public IHttpActionResult ZiyaretDetayListesi()
        {
            try
            {
                // visitor_id is required. A missing or non-numeric value throws and yields Sonuc
                // 99.
                int VISITOR_ID = int.Parse( HttpContext.Current.Request.Form.Get("visitor_id"));

                A_MODEL dbCore = new A_MODEL(BaseRepository.conStr);

                IslemSonucu islem = new IslemSonucu();

                islem.Sonuc = 1;
                // Returns every detail row of the visit, with no ordering or row cap.
                islem.SonucJSON = dbCore.MMX_CLCARD_VISITOR_DETAIL.Where(a=> a.CLCARD_VISITOR_ID == VISITOR_ID );

                return Ok(islem);
            }
            catch (Exception ex)
            {
                IslemSonucu islem = new IslemSonucu();
                islem.Sonuc = 99;
                islem.SonucJSON = ex;
                return Ok(islem);
            }
        }
        
        [HttpGet]
        public IHttpActionResult ZiyaretTempListesi()
        {
            try
            {
                A_MODEL dbCore = new A_MODEL(BaseRepository.conStr);
                
                IslemSonucu islem = new IslemSonucu();

                islem.Sonuc = 1;
                // The whole template title table is returned unfiltered.
                islem.SonucJSON = dbCore.MMX_VISIT_TEMP_TITLE;
                return Ok(islem);
            }
            catch (Exception ex)
            {
                IslemSonucu islem = new IslemSonucu();
                islem.Sonuc = 99;
                islem.SonucJSON = ex;
                return Ok(islem);
            }
        }

        [HttpGet]
        public IHttpActionResult ZiyaretStatuListesi()
        {
            try
            {
                A_MODEL dbCore = new A_MODEL(BaseRepository.conStr);

                IslemSonucu islem = new IslemSonucu();

                islem.Sonuc = 1;
                // The whole status lookup table is returned unfiltered.
                islem.SonucJSON = dbCore.MMX_CLCARD_VISITOR_STATUS;
                return Ok(islem);
            }
            catch (Exception ex)
            {
                IslemSonucu islem = new IslemSonucu();
                islem.Sonuc = 99;
                islem.SonucJSON = ex;
                return Ok(islem);
            }
        }

        [HttpGet]
        public IHttpActionResult ZiyaretReferansListesi()
        {
            try
            {
                A_MODEL dbCore = new A_MODEL(BaseRepository.conStr);
                
                IslemSonucu islem = new IslemSonucu();

                islem.Sonuc = 1;
                // The whole reference lookup table is returned unfiltered.
                islem.SonucJSON = dbCore.MMX_CLCARD_VISITOR_REFERENCE;
                return Ok(islem);
            }
            catch (Exception ex)
            {
                IslemSonucu islem = new IslemSonucu();
                islem.Sonuc = 99;
                islem.SonucJSON = ex;
                return Ok(islem);
            }
        }

        [HttpPost]
        public IHttpActionResult ZiyaretStatuEkleGuncelle()
        {
            try
            {
                A_MODEL dbCore = new A_MODEL(BaseRepository.conStr);
                string data = HttpContext.Current.Request.Form.Get("statu");
                MMX_CLCARD_VISITOR_STATUS statu = JsonConvert.DeserializeObject<MMX_CLCARD_VISITOR_STATUS>(data);
                IslemSonucu islem = new IslemSonucu();

                // Sonuc is set to 1 only when the BLL call reports success. On a false result this
                // method never assigns Sonuc, so it keeps IslemSonucu's initial value, while the
                // entity is still echoed back.
                if (statu.ID == -1)
                {
                    if (new BLL_CLCARD_VISITOR_STATUS().Add(statu))
                        islem.Sonuc = 1;
                }
                else
                {
                    if (new BLL_CLCARD_VISITOR_STATUS().Update(statu))
                        islem.Sonuc = 1;
                }


                islem.SonucJSON = statu;
                return Ok(islem);
            }
            catch (Exception ex)
            {
                IslemSonucu islem = new IslemSonucu();
                islem.Sonuc = 99;
                islem.SonucJSON = ex;
                return Ok(islem);
            }
        }

        [HttpPost]
        public IHttpActionResult ZiyaretReferansEkleGuncelle()
        {
            try
            {
                A_MODEL dbCore = new A_MODEL(BaseRepository.conStr);
                string data = HttpContext.Current.Request.Form.Get("referans");
                MMX_CLCARD_VISITOR_REFERENCE referans = JsonConvert.DeserializeObject<MMX_CLCARD_VISITOR_REFERENCE>(data);
                IslemSonucu islem = new IslemSonucu();

                // Same pattern as the status save: -1 adds, other IDs update, and Sonuc becomes 1
                // only on a true result.
                if (referans.ID == -1)
                {
                    if (new BLL_CLCARD_VISITOR_REFERENCE().Add(referans))
                        islem.Sonuc = 1;
                }
                else
                {
                    if (new BLL_CLCARD_VISITOR_REFERENCE().Update(referans))
                        islem.Sonuc = 1;
                }


                islem.SonucJSON = referans;
                return Ok(islem);
            }
            catch (Exception ex)
            {
                IslemSonucu islem = new IslemSonucu();
                islem.Sonuc = 99;
                islem.SonucJSON = ex;
                return Ok(islem);
            }
        }

        [HttpPost]
        public IHttpActionResult ZiyaretSil()
        {
            try
            {
                // ziyaret_id is required; parsing fails on a missing or non-numeric value.
                int ziyaretID = int.Parse(HttpContext.Current.Request.Form.Get("ziyaret_id"));

                // The visit is deleted through a stub entity that carries only its ID.
                new BLL_CLCARD_VISITOR().Delete(new MMX_CLCARD_VISITOR { ID = ziyaretID });

                // Detail rows are found by the deleted visit's ID and removed one call at a time,
                // after the parent delete.
                List<MMX_CLCARD_VISITOR_DETAIL> detaylar = new BLL_CLCARD_VISITOR_DETAIL().GetAll(a => a.CLCARD_VISITOR_ID == ziyaretID).ToList();

                foreach (MMX_CLCARD_VISITOR_DETAIL detay in detaylar)
                {
                    new BLL_CLCARD_VISITOR_DETAIL().Delete(detay);
                }

                IslemSonucu islem = new IslemSonucu();

                // Success carries no payload; SonucJSON is left unset.
                islem.Sonuc = 1;

                return Ok(islem);
            }
            catch (Exception ex)
            {
                IslemSonucu islem = new IslemSonucu();
                islem.Sonuc = 99;
                islem.SonucJSON = ex;
                return Ok(islem);
            }
        }

        [HttpPost]
        public IHttpActionResult CariKartZiyaretKaydet()
        {
            try
            {
                IslemSonucu islem = new IslemSonucu();

                string ziyaretleri = HttpContext.Current.Request.Form.Get("eklenecek_ziyaretler");
                // eklenecek_ziyaretler holds a JSON array of LS_CARIKART_ZIYARET items; each
                // becomes one new MMX_CLCARD_VISITOR.
                List<LS_CARIKART_ZIYARET> ziyaretlerim = JsonConvert.DeserializeObject<List<LS_CARIKART_ZIYARET>>(ziyaretleri);
                List<MMX_CLCARD_VISITOR> ekZiyaret = new List<MMX_CLCARD_VISITOR>();

                foreach (var eklenecekziyaret in ziyaretlerim)
                {
                    MMX_CLCARD_VISITOR yeniZiyaret = new MMX_CLCARD_VISITOR();
                    yeniZiyaret.CLCARD_ID = eklenecekziyaret.CLCARD_ID;
                    // The creator salesman ID is taken from the item's CREATOR_CLIENT_ID. Fields
                    // not copied here, including ID and STATUS, keep the entity's defaults.
                    yeniZiyaret.CREATOR_SLSMAN_ID = eklenecekziyaret.CREATOR_CLIENT_ID;
                    yeniZiyaret.DESCR = eklenecekziyaret.DESCR;
                    yeniZiyaret.OP_DATE = eklenecekziyaret.OP_DATE;
                    yeniZiyaret.SPEC_FIELD1 = eklenecekziyaret.SPEC_FIELD1;
                    yeniZiyaret.SPEC_FIELD2 = eklenecekziyaret.SPEC_FIELD2;
                    yeniZiyaret.SPEC_FIELD3 = eklenecekziyaret.SPEC_FIELD3;
                    yeniZiyaret.TEMP_ID = eklenecekziyaret.TEMP_ID;
                    yeniZiyaret.TRCODE = eklenecekziyaret.TRCODE;
                    yeniZiyaret.TYPE = eklenecekziyaret.TYPE;
                    
                    ekZiyaret.Add(yeniZiyaret);
                }

                A_MODEL dbCore = new A_MODEL(BaseRepository.conStr);

                // All built rows go into MMX_CLCARD_VISITOR in one bulk InsertAll rather than
                // through BLL_CLCARD_VISITOR one row at a time. An empty input list inserts
                // nothing and still reports success.
                EFBatchOperation.For(dbCore, dbCore.MMX_CLCARD_VISITOR)
                     .InsertAll(ekZiyaret);

                islem.Sonuc = 1;
                // SonucEx holds the inserted entities, and SonucJSON holds the caller's PK_ID
                // values in input order. This lets the caller match which of its items were saved.
                islem.SonucEx = ekZiyaret;

                islem.SonucJSON = ziyaretlerim.Select(a=> a.PK_ID).ToList();

                return Ok(islem);
            }
            catch (Exception ex)
            {

                // The message joins the outer and first inner exception messages with " - ";
                // deeper inner exceptions are not included.
                string msg = ex.Message;

                if(ex.InnerException != null)
                {
                    msg += " - " + ex.InnerException.Message;
                }

                // The line number comes from the first frame of the exception's stack trace.
                // GetFileLineNumber gives 0 when symbol information is not available.
                System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(ex, true);

                System.Diagnostics.StackFrame frame = st.GetFrame(0);

                int nLineNumber = frame.GetFileLineNumber();

                IslemSonucu islem = new IslemSonucu();
                // This action reports failure as Sonuc 0 with a text message, unlike the 99 used
                // by the other actions.
                islem.Sonuc = 0;
                islem.SonucMesaji = msg + "; Hata Satırı: " + nLineNumber;
                islem.SonucJSON = ex;

                // The log folder is created on first use if it does not exist.
                System.IO.DirectoryInfo di = new System.IO.DirectoryInfo("c:\\M320\\HataKodlari");

                if (!di.Exists)
                    di.Create();

                string hataSeri = Newtonsoft.Json.JsonConvert.SerializeObject(ex, Newtonsoft.Json.Formatting.Indented);
                // FileMode.Create truncates the same fixed file each time, so only the most recent
                // exception's indented JSON is kept there.
                System.IO.FileStream fs = new System.IO.FileStream("c:\\M320\\HataKodlari\\Ex", System.IO.FileMode.Create, System.IO.FileAccess.Write);
                System.IO.StreamWriter sw = new System.IO.StreamWriter(fs);
                sw.Write(hataSeri);
                sw.Close();

                return Ok(islem);
            }
        }

    }
}
