/*
 * Returns every VW_CAPIPERIOD row as a list through the inherited GetAll.
 */
using MELVEREX.Model;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK.View
{
    public class BLL_VW_CAPIPERIOD : BllBaseAbstract<VW_CAPIPERIOD>
    {

        public List<VW_CAPIPERIOD> FirmaDonemler(string aranan)
        {
            return GetAll().ToList();
        }
    }
}
