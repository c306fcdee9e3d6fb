/*
 * Exposes price-list rows for reading and bulk updating. GetPRCList hands the posted filter to
 * BLL_VW_PRCLIST, and UpdatePRCList loads every targeted LG_001_PRCLIST row in one query, copies
 * the new values and saves once. Unlike the IslemSonucu controllers, failures return BadRequest
 * carrying only the exception message.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using OBREVIK.View;
using MELVEREX.Model;

namespace PL_WEB_API.Controllers.M320
{
    /// <summary>
    /// Body wrapper for UpdatePRCList; a null Prices list makes the Select throw, which ends in
    /// BadRequest.
    /// </summary>
    public class PricesPattern
    {
        public List<VW_001_PRCLIST> Prices { get; set; }
    }

    public class OutSourceController : ApiController
    {
        [HttpPost]
        public IHttpActionResult GetPRCList([FromBody] PriceFilter filter)
        {
            try
            {
                List<VW_001_PRCLIST> list = new BLL_VW_PRCLIST().GetPRCList(filter);
                   
                return Ok(list);
            
            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }


        [HttpPost]
        public IHttpActionResult UpdatePRCList([FromBody] PricesPattern prices)
        {
            try
            {
                A_MODEL db = new A_MODEL(MELVEREX.BaseRepository.conStr);
                List<int> idArray = prices.Prices.Select(p => p.PRICE_LOGICALREF).ToList();
                // Fetches all referenced rows in one query instead of one query per posted item.
                List<LG_001_PRCLIST> pricess = db.LG_001_PRCLIST.Where(p => idArray.Contains(p.LOGICALREF)).ToList();
                foreach (var price in prices.Prices)
                {
                    // Posted entries whose id has no row are skipped silently; for ids 5 and 7
                    // with only 5 stored, just row 5 changes and the action still returns true.
                    LG_001_PRCLIST pr = pricess.Where(p => p.LOGICALREF == price.PRICE_LOGICALREF).FirstOrDefault();
                    if (pr != null)
                    {
                        pr.PRICE = price.PRICE_PRICEX;
                        pr.ACTIVE = price.PRICE_ACTIVEX;
                        pr.ENDDATE= price.PRICE_ENDDATEX;
                    }
                }

                // One SaveChanges writes all updated rows together after the loop.
                db.SaveChanges();

                return Ok(true);

            }
            catch (Exception ex)
            {
                return BadRequest(ex.Message);
            }
        }
    }
}
