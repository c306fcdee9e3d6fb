/*
 * Lists rows of the ZEN_VW_001_GAZ_REFERANS_DEGER view under two optional filters: a gazStokID of
 * -1 skips the stock filter, and an empty aranan skips the text filter.
 */
using MELVEREX;
using MELVEREX.Model;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK.View.VELVETRA
{

    public class BLL_VW_GAZ_REFERANS_DEGER : BllBaseAbstract<ZEN_VW_001_GAZ_REFERANS_DEGER>
    {
        public List<ZEN_VW_001_GAZ_REFERANS_DEGER> Listele(int gazStokID, string aranan)
        {
            // Text matching lower-cases both sides, so "abc" finds a stock whose name or code
            // contains "ABC" anywhere.
            return new BLL_VW_GAZ_REFERANS_DEGER().GetAll(a => (
                                                                (gazStokID == -1 ? true : a.GAZ_STOK_ID == gazStokID)
                                                                &&
                                                                (aranan == "" ? true : (a.GAZ_STOK_ADI.ToLower().Contains(aranan.ToLower()) || a.GAZ_STOK_KODU.ToLower().Contains(aranan.ToLower())) )
                                                                )

                                                            ).ToList();

        }
    }
}
