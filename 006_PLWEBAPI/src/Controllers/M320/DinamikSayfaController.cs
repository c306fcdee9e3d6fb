/*
 * Exposes authorized Web API endpoints that manage dynamic pages, the clients linked to them, the
 * queries attached to a page and each query's parameters. Each action reads its input from posted
 * form fields, either plain integers or JSON strings, and calls a BLL class created fresh for that
 * call. It then wraps the outcome in an IslemSonucu. Every action answers HTTP 200 even on
 * failure: Sonuc is 1 on success and 99 when any exception is caught, with the exception placed in
 * SonucEx. Deletes cascade by hand, from a page to its clients and queries, and from a query to
 * its parameters.
 */
using OBREVIK;
using OBREVIK.Base;
using OBREVIK.View;
using MELVEREX.Model;
using Newtonsoft.Json;
using PL_WEB_API.Controllers;
using PL_WEB_API.Controllers.BASE_CONTROLLER;
using PL_WEB_API.Models.DYN_SAYFA;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;

namespace PL_WEB_API.Controllers.M320
{
    /// <summary>
    /// Requires an authenticated caller for every action in the controller.
    /// </summary>
    [Authorize]
    public class DinamikSayfaController : ApiController
    {
        /// <summary>
        /// Lists dynamic pages for the signed-in user. The user's ID comes from
        /// BLL_SABIT.KullaniciVeDepoGetir and is passed to BLL_VW_MMX_DYN_PAGE.DinamikSayfalar,
        /// whose result goes straight into SonucJSON.
        /// </summary>
        [HttpGet]
        public IHttpActionResult DinamikSayfalar()
        {
            try
            {
                int KullaniciID;
                BLL_SABIT bllSabit = new BLL_SABIT();
                KullaniciVeDepo kullaniciVeDepo = bllSabit.KullaniciVeDepoGetir();
                KullaniciID = kullaniciVeDepo.Kullanici.ID;

                BLL_VW_MMX_DYN_PAGE BLL_VW_MMX_DYN_PAGE = new BLL_VW_MMX_DYN_PAGE();

                MELVEREX.Entities.IslemSonucu islemSonucu = new MELVEREX.Entities.IslemSonucu();
                islemSonucu.SonucJSON = BLL_VW_MMX_DYN_PAGE.DinamikSayfalar(KullaniciID);
                islemSonucu.Sonuc = 1;

                return this.Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                // Failures still return 200 OK, so callers must check Sonuc for 99 and read
                // SonucEx rather than rely on the HTTP status.
                MELVEREX.Entities.IslemSonucu islemSonucu = new MELVEREX.Entities.IslemSonucu();
                islemSonucu.SonucEx = ex;
                islemSonucu.Sonuc = 99;

                return this.Ok(islemSonucu);

            }


        }

        #region DinamikSayfa

        /// <summary>
        /// Loads one page and its client rows by the posted sayfa_id. int.Parse throws on a missing
        /// or non-numeric field, which surfaces as Sonuc 99.
        /// </summary>
        [HttpPost]
        public IHttpActionResult DinamikSayfaGetirSayfaID()
        {
            try
            {
                DinamikSayfaEnt ent = new DinamikSayfaEnt();
                int sayfaID = int.Parse(HttpContext.Current.Request.Form.Get("sayfa_id"));
                // SingleOrDefault gives null when no page has this ID and throws if more than one
                // does. The client list below is still filled when the page is null.
                ent.DYN_PAGE = new BLL_MMX_DYN_PAGE().GetAll(a=>a.ID==sayfaID).SingleOrDefault();
                // Client rows are matched on DYN_PAGE_ID and returned as a list, which is empty
                // when the page has none.
                ent.DYN_PAGE_CLIENTS = new BLL_VW_MMX_DYN_PAGE_CLIENT().GetAll(a => a.DYN_PAGE_ID == sayfaID).ToList();

                MELVEREX.Entities.IslemSonucu islemSonucu = new MELVEREX.Entities.IslemSonucu();
                islemSonucu.SonucJSON = ent;
                islemSonucu.Sonuc = 1;

                return this.Ok(islemSonucu);
            }

            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu islemSonucu = new MELVEREX.Entities.IslemSonucu();
                islemSonucu.SonucEx = ex;
                islemSonucu.Sonuc = 99;

                return this.Ok(islemSonucu);

            }


        }

        /// <summary>
        /// Saves a page and links new clients to it from two JSON form fields: dyn_page_json holds
        /// the page and dyn_page_clients_json holds the client list.
        /// </summary>
        [HttpPost]
        public IHttpActionResult DinamikSayfaEkleGuncelle()
        {
            try
            {
                MELVEREX.Entities.IslemSonucu islemSonucu = new MELVEREX.Entities.IslemSonucu();

                MMX_DYN_PAGE dyn_page = JsonConvert.DeserializeObject<MMX_DYN_PAGE>(HttpContext.Current.Request.Form.Get("dyn_page_json"));
                // If the clients field holds JSON null, the list is null and the loop below throws
                // after EkleGuncelle has already saved the page.
                List<VW_MMX_DYN_PAGE_CLIENT> dyn_page_clients = JsonConvert.DeserializeObject<List<VW_MMX_DYN_PAGE_CLIENT>>(HttpContext.Current.Request.Form.Get("dyn_page_clients_json"));

                // The page is reassigned from EkleGuncelle's return value, and its ID is then
                // stamped on each new client row.
                dyn_page = new BLL_MMX_DYN_PAGE().EkleGuncelle(dyn_page);

                List<MMX_DYN_PAGE_CLIENT> insertClients = new List<MMX_DYN_PAGE_CLIENT>();

                foreach (var eklenecekKullaniciView in dyn_page_clients)
                {
                    MMX_DYN_PAGE_CLIENT client  = new MMX_DYN_PAGE_CLIENT();
                    client.CLIENT_ID = eklenecekKullaniciView.CLIENT_ID;
                    client.DYN_PAGE_ID = dyn_page.ID;
                    // A client is skipped when a row with the same CLIENT_ID already exists for
                    // the DYN_PAGE_ID carried in the posted client object. For example, client 7
                    // posted with DYN_PAGE_ID 3 is not inserted when the pair 7/3 is already
                    // stored.
                    var kullanici   = new BLL_MMX_DYN_PAGE_CLIENT().GetAll(a => a.CLIENT_ID == eklenecekKullaniciView.CLIENT_ID &&
                             a.DYN_PAGE_ID == eklenecekKullaniciView.DYN_PAGE_ID).FirstOrDefault();

                    if(kullanici == null)
                    {
                        insertClients.Add(client);
                    }
                    
                }

                // Inserts go through a new A_MODEL context on BaseRepository.conStr and
                // EntityFramework.Utilities' EFBatchOperation, which writes the whole list in one
                // batch instead of making one BLL call per row.
                A_MODEL context = new A_MODEL(MELVEREX.BaseRepository.conStr);
                EntityFramework.Utilities.EFBatchOperation
                .For(context, context.MMX_DYN_PAGE_CLIENT)
                .InsertAll(insertClients);

                // Success returns no SonucJSON, so the caller gets no page ID back from this
                // action.
                islemSonucu.Sonuc = 1;

                return this.Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu islemSonucu = new MELVEREX.Entities.IslemSonucu();
                islemSonucu.SonucEx = ex;
                islemSonucu.Sonuc = 99;

                return this.Ok(islemSonucu);

            }


        }

        /// <summary>
        /// Deletes a page by the posted sayfa_id, then its client links, then its queries and each
        /// query's parameters, each through its own BLL call. A failure partway returns 99 after
        /// the earlier deletes have already run.
        /// </summary>
        [HttpPost]
        public IHttpActionResult DinamikSayfaSil()
        {
            try
            {
                MELVEREX.Entities.IslemSonucu islemSonucu = new MELVEREX.Entities.IslemSonucu();
                int sayfaID = int.Parse(HttpContext.Current.Request.Form.Get("sayfa_id"));
                // The page is deleted through a stub entity that carries only the ID.
                new BLL_MMX_DYN_PAGE().Delete(new MMX_DYN_PAGE() { ID = sayfaID });

                List<MMX_DYN_PAGE_CLIENT> clients = new BLL_MMX_DYN_PAGE_CLIENT().GetAll(a => a.DYN_PAGE_ID == sayfaID).ToList();

                foreach (var client in clients)
                {
                    new BLL_MMX_DYN_PAGE_CLIENT().Delete(client);
                }

                List<MMX_DYN_PAGE_QUERY> parameterizedQueries = new BLL_MMX_DYN_PAGE_QUERY().GetAll(a => a.DYN_PAGE_ID == sayfaID).ToList();


                foreach (var sorgu in parameterizedQueries)
                {
                    // Each query is deleted before its parameters are fetched. The lookup still
                    // works because it uses sorgu.ID from the list already loaded in memory.
                    new BLL_MMX_DYN_PAGE_QUERY().Delete(sorgu);

                    List<MMX_DYN_PAGE_QUERY_PARAMETER> parameter = new BLL_MMX_DYN_PAGE_QUERY_PARAMTER().GetAll(a => a.QUERY_ID == sorgu.ID).ToList();

                    foreach (var item in parameter)
                    {
                        new BLL_MMX_DYN_PAGE_QUERY_PARAMTER().Delete(item);

                    }

                }


                islemSonucu.Sonuc = 1;

                return this.Ok(islemSonucu);
            }

            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu islemSonucu = new MELVEREX.Entities.IslemSonucu();
                islemSonucu.SonucEx = ex;
                islemSonucu.Sonuc = 99;

                return this.Ok(islemSonucu);

            }


        }
        #endregion



        #region SorguListesi


        /// <summary>
        /// Returns every query of the page given in sayfa_id as a list, empty when the page has
        /// none.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SayfaSorguListesi()
        {
            try
            {

                MELVEREX.Entities.IslemSonucu islemSonucu = new MELVEREX.Entities.IslemSonucu();
                int sayfaID = int.Parse(HttpContext.Current.Request.Form.Get("sayfa_id"));
                islemSonucu.SonucJSON = new BLL_MMX_DYN_PAGE_QUERY().GetAll(a => a.DYN_PAGE_ID == sayfaID).ToList();

                islemSonucu.Sonuc = 1;

                return this.Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu islemSonucu = new MELVEREX.Entities.IslemSonucu();
                islemSonucu.SonucEx = ex;
                islemSonucu.Sonuc = 99;

                return this.Ok(islemSonucu);

            }


        }

        /// <summary>
        /// Adds or updates one query from the dyn_page_query_json field. SayfaSorguEkleGuncelle
        /// decides between adding and updating.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SayfaSorguEkleGuncelle()
        {
            try
            {
                MELVEREX.Entities.IslemSonucu islemSonucu = new MELVEREX.Entities.IslemSonucu();
                MMX_DYN_PAGE_QUERY dyn_page_query = JsonConvert.DeserializeObject<MMX_DYN_PAGE_QUERY>(HttpContext.Current.Request.Form.Get("dyn_page_query_json"));
               

                new BLL_MMX_DYN_PAGE_QUERY().SayfaSorguEkleGuncelle(dyn_page_query);
              

                islemSonucu.Sonuc = 1;

                return this.Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu islemSonucu = new MELVEREX.Entities.IslemSonucu();
                islemSonucu.SonucEx = ex;
                islemSonucu.Sonuc = 99;

                return this.Ok(islemSonucu);

            }


        }

        /// <summary>
        /// Deletes one query by sorgu_id and then each of its parameters, in the same order
        /// DinamikSayfaSil uses for each query.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SayfaSorguSil()
        {
            try
            {
                MELVEREX.Entities.IslemSonucu islemSonucu = new MELVEREX.Entities.IslemSonucu();
                int sorguID = int.Parse(HttpContext.Current.Request.Form.Get("sorgu_id"));
                new BLL_MMX_DYN_PAGE_QUERY().Delete(new MMX_DYN_PAGE_QUERY() { ID = sorguID});


                List<MMX_DYN_PAGE_QUERY_PARAMETER> parameter = new BLL_MMX_DYN_PAGE_QUERY_PARAMTER().GetAll(a => a.QUERY_ID == sorguID).ToList();

                foreach (var item in parameter)
                {
                    new BLL_MMX_DYN_PAGE_QUERY_PARAMTER().Delete(item);

                }

                islemSonucu.Sonuc = 1;

                return this.Ok(islemSonucu);
            }


            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu islemSonucu = new MELVEREX.Entities.IslemSonucu();
                islemSonucu.SonucEx = ex;
                islemSonucu.Sonuc = 99;

                return this.Ok(islemSonucu);

            }


        }

        /// <summary>
        /// Lists the parameters of the query given in sayfa_sorgu_id. This field name differs from
        /// sorgu_id, which SayfaSorguSil reads for the same kind of ID.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SayfaSorguParametreListesi()
        {
            try
            {

                MELVEREX.Entities.IslemSonucu islemSonucu = new MELVEREX.Entities.IslemSonucu();
                int sayfaSorguID = int.Parse(HttpContext.Current.Request.Form.Get("sayfa_sorgu_id"));
                islemSonucu.SonucJSON = new BLL_MMX_DYN_PAGE_QUERY_PARAMTER().GetAll(a=>a.QUERY_ID==sayfaSorguID).ToList();

                islemSonucu.Sonuc = 1;

                return this.Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu islemSonucu = new MELVEREX.Entities.IslemSonucu();
                islemSonucu.SonucEx = ex;
                islemSonucu.Sonuc = 99;

                return this.Ok(islemSonucu);

            }


        }

        /// <summary>
        /// Adds or updates one parameter from dyn_page_query_parametre_json through
        /// ParametreEkleGuncelle.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SayfaSorguParametreEkleGuncelle()
        {
            try
            {
                MELVEREX.Entities.IslemSonucu islemSonucu = new MELVEREX.Entities.IslemSonucu();
                MMX_DYN_PAGE_QUERY_PARAMETER dyn_page_query_parametre = JsonConvert.DeserializeObject<MMX_DYN_PAGE_QUERY_PARAMETER>(HttpContext.Current.Request.Form.Get("dyn_page_query_parametre_json"));


                new BLL_MMX_DYN_PAGE_QUERY_PARAMTER().ParametreEkleGuncelle(dyn_page_query_parametre);


                islemSonucu.Sonuc = 1;

                return this.Ok(islemSonucu);
            }
            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu islemSonucu = new MELVEREX.Entities.IslemSonucu();
                islemSonucu.SonucEx = ex;
                islemSonucu.Sonuc = 99;

                return this.Ok(islemSonucu);

            }


        }

        /// <summary>
        /// Deletes a single parameter by query_parametre_id through an ID-only stub. No other rows
        /// are touched.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SayfaSorguParametreSil()
        {
            try
            {
                MELVEREX.Entities.IslemSonucu islemSonucu = new MELVEREX.Entities.IslemSonucu();
                int id = int.Parse(HttpContext.Current.Request.Form.Get("query_parametre_id"));
                new BLL_MMX_DYN_PAGE_QUERY_PARAMTER().Delete(new MMX_DYN_PAGE_QUERY_PARAMETER() { ID = id});

                islemSonucu.Sonuc = 1;

                return this.Ok(islemSonucu);
            }


            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu islemSonucu = new MELVEREX.Entities.IslemSonucu();
                islemSonucu.SonucEx = ex;
                islemSonucu.Sonuc = 99;

                return this.Ok(islemSonucu);

            }


        }

        #endregion

      

        /// <summary>
        /// Removes one page-client link by its own row ID, read from the id field, rather than by
        /// page ID or client ID.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SayfaKullaniciSil()
        {
            try
            {
                MELVEREX.Entities.IslemSonucu islemSonucu = new MELVEREX.Entities.IslemSonucu();
                int id = int.Parse(HttpContext.Current.Request.Form.Get("id"));
                new BLL_MMX_DYN_PAGE_CLIENT().Delete(new MMX_DYN_PAGE_CLIENT() { ID =id});

                islemSonucu.Sonuc = 1;

                return this.Ok(islemSonucu);
            }


            catch (Exception ex)
            {
                MELVEREX.Entities.IslemSonucu islemSonucu = new MELVEREX.Entities.IslemSonucu();
                islemSonucu.SonucEx = ex;
                islemSonucu.Sonuc = 99;

                return this.Ok(islemSonucu);

            }


        }
    }
}
