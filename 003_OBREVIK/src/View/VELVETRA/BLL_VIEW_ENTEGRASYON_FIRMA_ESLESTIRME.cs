/*
 * Returns ZEN_VW_001_ENTEGRASYON_FIRMA_ESLESTIRME rows whose product name, product code,
 * integration code or company title contains aranan, ignoring case; an empty aranan keeps every
 * row GetAll yields.
 */
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;

namespace OBREVIK.View.VELVETRA
{
    public class BLL_VIEW_ENTEGRASYON_FIRMA_ESLESTIRME : BllBaseAbstract<ZEN_VW_001_ENTEGRASYON_FIRMA_ESLESTIRME>
    {
        public List<ZEN_VW_001_ENTEGRASYON_FIRMA_ESLESTIRME> Listele(string aranan)
        {
            // A match in any one of the four fields is enough to keep the row.
            return GetAll(a =>
            (
                aranan == string.Empty ? true :
                (a.URUN_ADI.ToLower().Contains(aranan.ToLower()) ||
                a.URUN_KODU.ToLower().Contains(aranan.ToLower()) ||
                a.ENTEGRASYON_KOD.ToLower().Contains(aranan.ToLower()) ||
                a.ENT_FIRMA_UNVANI.ToLower().Contains(aranan.ToLower()))
            )).ToList();
        }
    }
}
