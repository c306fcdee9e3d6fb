/*
 * Applies the same filters as BLL_VIEW_TUP_KIRA.KiraListesi, but to the
 * ZEN_VW_001_01_TUP_KIRA_HEPSI view.
 */
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK.View.VELVETRA
{
    public class BLL_VIEW_TUP_KIRA_HEPSI : BllBaseAbstract<ZEN_VW_001_01_TUP_KIRA_HEPSI>
    {
        public List<ZEN_VW_001_01_TUP_KIRA_HEPSI> KiraListesi(int gunFarki, int cariID, int stokID,bool gunDahil, string aranan)
        {
            try
            {
                // With gunDahil false, gunFarki is ignored. A value of -1 for cariID or stokID, or
                // an empty aranan, turns that filter off, and aranan matches STOK_ADI or
                // CARI_UNVAN, ignoring case.
                return new BLL_VIEW_TUP_KIRA_HEPSI().GetAll(a => 
                (gunDahil == false ? true : a.TOPLAM_KIRA_GUN_SAYISI - a.ODENEN_GUN_TOPLAMI > gunFarki) &&
                (cariID == -1 ? true : a.CARI_ID == cariID) &&
                (stokID == -1 ? true : a.STOCKREF == stokID) &&
                (aranan == "" ? true : a.STOK_ADI.ToLower().Contains(aranan.ToLower()) || a.CARI_UNVAN.ToLower().Contains(aranan.ToLower()))
                ).ToList();
            }
            catch
            {
                // Any exception is swallowed, so callers cannot tell a failure from an empty
                // result.
                return new List<ZEN_VW_001_01_TUP_KIRA_HEPSI>();
            }
        }
    }
}
