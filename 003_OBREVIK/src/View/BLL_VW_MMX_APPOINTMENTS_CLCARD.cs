/*
 * Returns VW_MMX_APPOINTMENTS_CLCARD rows whose ResourceID equals the given clientID, skipping
 * rows with null JsonData.
 */
using System.Linq;
using MELVEREX.Model;
using System.Collections.Generic;
using MELVEREX.Entities;
using System.Data.Entity;

namespace OBREVIK.View
{
    public class BLL_VW_MMX_APPOINTMENTS_CLCARD : BllBaseAbstract<VW_MMX_APPOINTMENTS_CLCARD>
    {
        public List<VW_MMX_APPOINTMENTS_CLCARD> GetirClientID(int clientID)
        {
            var gelen = new BLL_VW_MMX_APPOINTMENTS_CLCARD().GetAll(a => a.ResourceID == clientID && a.JsonData != null).ToList();
            return gelen;
        }
    }
}
