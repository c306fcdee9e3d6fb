/*
 * Looks up rows of the VW_001_01_VARYANT view by product IDs, by one product with an optional
 * stock condition, or by a text search.
 */
using OBREVIK.Base;
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK.View
{
    public class BLL_VW_VARYANT : BllBaseAbstract<VW_001_01_VARYANT>
    {
        /// <summary>
        /// An empty list matches nothing.
        /// </summary>
        public List<VW_001_01_VARYANT> UrunVaryantlari(List<int> urunIDList) {
            return new BLL_VW_VARYANT().GetAll(a => urunIDList.Contains(a.ITEMREF.Value)).ToList();
        }

        /// <summary>
        /// When sadeceStoktaOlanlarGelsin is positive, only variants whose TOPLAM_MIKTAR is above
        /// zero are kept, and a null total counts as 0.
        /// </summary>
        public List<VW_001_01_VARYANT> UrunVaryantlari(int urunID, int sadeceStoktaOlanlarGelsin = 0) {
            return GetAll(a =>
                a.ITEMREF == urunID &&
                (sadeceStoktaOlanlarGelsin > 0 ? (((a.TOPLAM_MIKTAR) ?? 0) > 0) : true)
            ).ToList();
        }

        /// <summary>
        /// aranan is matched without regard to case against barcode, code and name. varyantID
        /// filters only when it is positive.
        /// </summary>
        public List<VW_001_01_VARYANT> VaryantAra(string aranan, int varyantID=-1) {
            return new BLL_VW_VARYANT().GetAll(a =>
            (aranan == string.Empty ? true : (a.VARIANT_BARCODE.ToLower().Contains(aranan.ToLower()) || a.CODE.ToLower().Contains(aranan.ToLower()) || a.NAME.ToLower().Contains(aranan.ToLower()))) &&
            (varyantID > 0 ? a.LOGICALREF == varyantID : true)
            ).ToList();
        }
    }
}
