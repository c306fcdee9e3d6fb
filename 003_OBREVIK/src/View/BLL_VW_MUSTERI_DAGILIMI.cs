/*
 * Lists distribution rows, optionally narrowed by a case-insensitive match on CARI_ADI and by
 * BASLIK_ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELVEREX;
using MELVEREX.Modeller;

namespace OBREVIK.View
{
    public class BLL_VW_MUSTERI_DAGILIMI : BllBaseAbstract<VW_001_01_MUSTERI_DAGILIMI>
    {
        public List<VW_001_01_MUSTERI_DAGILIMI> Listele(string aranan, int dagitimEmriID)
        {
            List<VW_001_01_MUSTERI_DAGILIMI> liste = new List<VW_001_01_MUSTERI_DAGILIMI>();
            // An empty aranan or a dagitimEmriID of zero or below leaves that filter off. When
            // both are unset, every row is returned.
            liste = GetAll(a => (string.IsNullOrEmpty(aranan) ? true : a.CARI_ADI.ToLower().Contains(aranan.ToLower())) && (dagitimEmriID > 0 ? a.BASLIK_ID == dagitimEmriID : true)).ToList();
            return liste;
        }
    }
}
