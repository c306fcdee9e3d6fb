/*
 * Lists rows for one MALZEME_ID, keeping only rows whose DEPO_NO is -1 and excluding every other
 * DEPO_NO.
 */
using System.Collections.Generic;
using System.Linq;
using MELVEREX;
using MELVEREX.Model;

namespace OBREVIK.View
{
    public class BLL_VW_MALZEME_DURUMU : BllBaseAbstract<VW_001_01_MALZEME_DURUMU>
    {
        public List<VW_001_01_MALZEME_DURUMU> GetirMalzemeID(int malzemeID)
        {
            return GetAll(a => a.MALZEME_ID == malzemeID && a.DEPO_NO == -1).ToList();
        }
    }
}
