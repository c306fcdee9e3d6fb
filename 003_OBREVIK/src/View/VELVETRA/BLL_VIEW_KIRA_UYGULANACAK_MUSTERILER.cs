/*
 * Returns ZEN_VW_001_01_KIRA_UYGULANACAK_MUSTERILER rows whose CODE or DEFINITION_ contains
 * aranan, ignoring case, or every row when aranan is empty.
 */
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;

namespace OBREVIK.View.VELVETRA
{
    public class BLL_VIEW_KIRA_UYGULANACAK_MUSTERILER : BllBaseAbstract<ZEN_VW_001_01_KIRA_UYGULANACAK_MUSTERILER>
    {
        public List<ZEN_VW_001_01_KIRA_UYGULANACAK_MUSTERILER> KiraUygulanacakMusteriListesi(string aranan)
        {
            // A match in either field is enough to keep the row.
            var data = new BLL_VIEW_KIRA_UYGULANACAK_MUSTERILER().GetAll(a => aranan == string.Empty ? true : a.CODE.ToLower().Contains(aranan.ToLower()) || a.DEFINITION_.ToLower().Contains(aranan.ToLower())).ToList();
            return data;
        }
    }
}
