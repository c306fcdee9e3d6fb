/*
 * Read-only lookups over a view, filtered either by row ID or by a module ID stored as JSON array
 * text.
 */
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;

namespace OBREVIK
{
    public class BLL_VW_BILDIRIM : BllBaseAbstract<VW_001_BILDIRIM>
    {
        public List<VW_001_BILDIRIM> BildirimGetir(int bildirimID)
        {
            // Passing -1 returns every row instead of a single ID.
            return new BLL_VW_BILDIRIM().GetAll(a => bildirimID == -1 || a.ID == bildirimID).ToList();
        }

        public List<VW_001_BILDIRIM> BildirimGetirbyModulId(int modulId)
        {
            // The match is on exact text, so module 5 finds only rows whose array is exactly
            // "[5]", not "[5,7]".
            var jsonModulId = "["+modulId.ToString()+"]";
            return new BLL_VW_BILDIRIM().GetAll(a=> a.MODUL_JSON_ARRAY == jsonModulId).ToList();
        }
    }
}
