/*
 * Returns every VW_001_01_GENEL_DURUM_RAPORU row as a list, without any filtering.
 */
using System.Collections.Generic;
using System.Linq;
using OBREVIK.View;
using MELVEREX.Model;

namespace OBREVIK.View
{
    public class BLL_VW_GENEL_DURUM_RAPORU : BllBaseAbstract<VW_001_01_GENEL_DURUM_RAPORU>
    {
        public List<VW_001_01_GENEL_DURUM_RAPORU> GenelDurumRaporu()
        {
            var sonuc = GetAll();

            return sonuc.ToList();
        }
    }
}
