/*
 * Filters VW_SUREC rows by ID and TUR. A value of zero or less turns that filter off, and turID
 * defaults to -1.
 */
using System.Collections.Generic;
using System.Linq;
using OBVOTIX;
using OBVOTIX.Model;

namespace GALROTRO.View
{
    public class BLL_VIEW_SUREC : BllBaseAbstract<VW_SUREC>
    {
        public List<VW_SUREC> SurecleriGetir(int surecID, int turID = -1)
        {
            List<VW_SUREC> result = GetAll(a => (surecID > 0 ? a.ID == surecID : true)
            && (turID > 0 ? a.TUR == turID : true)).ToList();
            return result;
        }

    }
}
