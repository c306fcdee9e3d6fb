/*
 * Lists ZEN_VW_001_KIRA_FIYATI_TANIMLI_OLMAYAN_CARI_LISTESI rows, keeping all of them when aranan
 * is empty.
 */
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;

namespace OBREVIK.View.VELVETRA
{
    public class BLL_VIEW_KIRA_FIYATI_OLMAYAN_CARI_LISTESI : BllBaseAbstract<ZEN_VW_001_KIRA_FIYATI_TANIMLI_OLMAYAN_CARI_LISTESI>
    {

        public List<ZEN_VW_001_KIRA_FIYATI_TANIMLI_OLMAYAN_CARI_LISTESI> Listele(string aranan)
        {
            // DEFINITION_ and CODE are concatenated and lowered, so a term may cross the boundary
            // between them.
            var donecekData = GetAll(a => aranan == "" ? true : (a.DEFINITION_ + a.CODE).ToLower().Contains(aranan.ToLower())).ToList();
            return donecekData;
        }

    }
}
