/*
 * Lists every view row whose CARI_ID equals the given id, giving an empty list when nothing
 * matches.
 */
using System.Collections.Generic;
using System.Linq;
using MELVEREX;
using MELVEREX.Model;

namespace OBREVIK.View
{
    public class BLL_VW_M120_CARI_FAVORI_URUNLER : BllBaseAbstract<VW_001_M120_CARI_FAVORI_URUNLER>
    {
        public List<VW_001_M120_CARI_FAVORI_URUNLER> GetirCariID(int cariID)
        {
            return GetAll(a => a.CARI_ID == cariID).ToList();
        }
    }
}
