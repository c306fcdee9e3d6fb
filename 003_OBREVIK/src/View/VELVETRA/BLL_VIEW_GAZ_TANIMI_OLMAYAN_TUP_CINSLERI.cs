/*
 * Lists ZEN_VW_001_GAZ_TANIMI_OLMAYAN_TUP_CINSLERI rows, keeping all of them when aranan is empty.
 */
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;

namespace OBREVIK.View.VELVETRA
{
    public class BLL_VIEW_GAZ_TANIMI_OLMAYAN_TUP_CINSLERI : BllBaseAbstract<ZEN_VW_001_GAZ_TANIMI_OLMAYAN_TUP_CINSLERI>
    {

        public List<ZEN_VW_001_GAZ_TANIMI_OLMAYAN_TUP_CINSLERI> Listele(string aranan)
        {
            // NAME and CODE are joined and lowered before matching, so a term can span the end of
            // one and the start of the other.
            var donecekData = GetAll(a => aranan == "" ? true : (a.NAME + a.CODE).ToLower().Contains(aranan.ToLower())).ToList();
            return donecekData;
        }

    }
}
