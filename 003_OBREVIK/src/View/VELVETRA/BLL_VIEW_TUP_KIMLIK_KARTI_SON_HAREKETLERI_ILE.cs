/*
 * Lists ZEN_VW_001_01_TUP_KIMLIK_KARTI_SON_HAREKET_KAYITLARI_ILE rows, keeping all of them when
 * aranan is empty.
 */
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;

namespace OBREVIK.View.VELVETRA
{
    public class BLL_VIEW_TUP_KIMLIK_KARTI_SON_HAREKETLERI_ILE : BllBaseAbstract<ZEN_VW_001_01_TUP_KIMLIK_KARTI_SON_HAREKET_KAYITLARI_ILE>
    {
        public List<ZEN_VW_001_01_TUP_KIMLIK_KARTI_SON_HAREKET_KAYITLARI_ILE> Listele(string aranan)
        {
            // TUP_STOK_ADI, SERI_NO and SERI_NO_URETICI are joined and lowered, so one term may
            // cross a field boundary.
            return GetAll(a => (aranan == "" ? true : (a.TUP_STOK_ADI + a.SERI_NO + a.SERI_NO_URETICI).ToLower().Contains(aranan.ToLower()))).ToList();
        }
    }
}
