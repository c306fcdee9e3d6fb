/*
 * Lists ZEN_VW_001_01_MTP_LISTESI rows by a text match, TUP_AKTIFLIK and PARENT_ID; -1 or an empty
 * aranan turns the matching filter off.
 */
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;
using System;

namespace OBREVIK.View.VELVETRA
{
    public class BLL_VIEW_MTP_LISTE : BllBaseAbstract<ZEN_VW_001_01_MTP_LISTESI>
    {

        public List<ZEN_VW_001_01_MTP_LISTESI> MtpListesi(string aranan, short aktiflik, int bagliManifoldID)
        {
            // The two stock name fields are matched by case-insensitive substring, while the
            // barcode and all four serial fields must equal aranan exactly.
            var data = new BLL_VIEW_MTP_LISTE().GetAll(a =>
                (aranan == string.Empty ? true : a.TUP_STOK_ADI.ToLower().Contains(aranan.ToLower()) ||
                a.TUP_STOK_ADI_MTP.ToLower().Contains(aranan.ToLower()) ||
                a.EK_BARKOD == aranan || a.SERI_NO == aranan ||
                a.SERI_NO_MTP == aranan || a.SERI_NO_TORSARO == aranan || a.SERI_NO_URETICI == aranan) &&
                (aktiflik == -1 ? true : a.TUP_AKTIFLIK == aktiflik) &&
                (bagliManifoldID == -1 ? true : a.PARENT_ID == bagliManifoldID)
            ).ToList();
            return data;
        }
    }
}
