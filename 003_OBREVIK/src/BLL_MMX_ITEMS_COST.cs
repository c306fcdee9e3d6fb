/*
 * Keeps a single cost row per item reference, updating it if it exists and adding it otherwise.
 */
using MELVEREX;
using MELVEREX.Model;
using Newtonsoft.Json;
using System.Linq;
using System.Web;
using System.Net.Http;

namespace OBREVIK
{
    public class BLL_MMX_ITEMS_COST : BllBaseAbstract<MMX_001_01_ITEMS_COST>
    {
        public MMX_001_01_ITEMS_COST EkleGuncelle(MMX_001_01_ITEMS_COST data)
        {
            // When matches exist, the first match's ID is copied into data so Update overwrites
            // that row. Otherwise ID is reset to 0 before Add.
            var tahChecks = GetAll(a => a.ITEMREF == data.ITEMREF).ToList();
            if (tahChecks.Count == 0)
            {
                data.ID = 0;
                Add(data);
            }
            else
            {
                data.ID = tahChecks[0].ID;
                Update(data);
            }
            return data;
        }
    }
}
