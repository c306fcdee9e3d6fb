/*
 * Returns the VW_SUREC_ASAMA rows for one SUREC_ID, or every row when surecID is zero or less.
 */
using System.Collections.Generic;
using System.Linq;
using OBVOTIX;
using OBVOTIX.Model;

namespace GALROTRO.View
{
    public class BLL_VIEW_SUREC_ASAMA : BllBaseAbstract<VW_SUREC_ASAMA>
    {
        public List<VW_SUREC_ASAMA> SurecAsamalariGetir(int surecID)
        {
            List<VW_SUREC_ASAMA> result = GetAll(x => surecID > 0 ? x.SUREC_ID == surecID : true).ToList();
            return result;
        }
    }
}
