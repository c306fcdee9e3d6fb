/*
 * Lists ZEN_VW_001_FIYATI_OLMAYAN_GAZ_CINSLERI rows, keeping all of them when aranan is empty.
 */
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;

namespace OBREVIK.View.VELVETRA
{
    public class BLL_VIEW_FIYATI_OLMAYAN_GAZ_CINSLERI : BllBaseAbstract<ZEN_VW_001_FIYATI_OLMAYAN_GAZ_CINSLERI>
    {

        public List<ZEN_VW_001_FIYATI_OLMAYAN_GAZ_CINSLERI> Listele(string aranan)
        {
            // NAME and CODE are joined before matching, so "ABC1" also matches NAME "ABC" with
            // CODE "1"; case is ignored.
            var donecekData = GetAll(a => aranan == "" ? true : (a.NAME + a.CODE).ToLower().Contains(aranan.ToLower())).ToList();
            return donecekData;
        }

    }
}
