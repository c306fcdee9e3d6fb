/*
 * Searches address view rows by optional description text, MAHALLE_KODU and a set of MAHALLE_ID
 * values, returning at most 300 rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELVEREX;
using MELVEREX.Modeller;
using MELVEREX.Model;

namespace OBREVIK.View
{
    public class BLL_VW_MMX_ADRES : BllBaseAbstract<VW_MMX_ADRES_BILGILERI>
    {
        public List<VW_MMX_ADRES_BILGILERI> Listele(string mahalle_kodu, string aranan, List<int> mahalleIdleri)
        {
            List<VW_MMX_ADRES_BILGILERI> liste = new List<VW_MMX_ADRES_BILGILERI>();
            // An empty aranan, an empty mahalle_kodu or an empty id list leaves that filter off,
            // and the description match ignores case.
            liste = GetAll(a => (string.IsNullOrEmpty(aranan) ? true : a.ACIKLAMA.ToLower().Contains(aranan.ToLower())) && (string.IsNullOrEmpty(mahalle_kodu) ? true : a.MAHALLE_KODU == mahalle_kodu) && (mahalleIdleri.Count > 0 ? mahalleIdleri.Contains(a.MAHALLE_ID) : true)).ToList();
            // The 300-row cap is applied after ToList, so every match is loaded before it is cut.
            return liste.Take(300).ToList();
        }
    }
}
