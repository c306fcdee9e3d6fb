/*
 * Returns all VW_001_01_CSHTOTS rows as a list, without any filtering.
 */
using System.Collections.Generic;
using System.Linq;
using OBREVIK.View;
using MELVEREX.Model;

namespace OBREVIK.View
{
    public class BLL_VW_CSHTOTS : BllBaseAbstract<VW_001_01_CSHTOTS>
    {
        public List<VW_001_01_CSHTOTS> GetCsBalance()
        {
            var liste = new List<VW_001_01_CSHTOTS>();

            var sonuc = GetAll().ToList();

            return sonuc;
        }
    }
}
