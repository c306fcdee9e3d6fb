/*
 * Lists gas tanks of the configured company, optionally narrowed by a case-insensitive match on
 * GAZ_CINSI.
 */
using MELVEREX;
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK.View.VELVETRA
{
    public class BLL_VIEW_GAZ_TANK_LISTESI : BllBaseAbstract<ZEN_VW_001_01_GAZ_TANK_LISTESI>
    {
        public List<ZEN_VW_001_01_GAZ_TANK_LISTESI> GazTankListesi(string aranan)
        {
            // FirmaNo is parsed as Int16 before the query, so a non-numeric or out-of-range
            // setting throws here.
            var firmaNo = Int16.Parse(BaseRepository.firmaConfig.FirmaNo);
            var data = GetAll(a => (aranan == string.Empty ? true : a.GAZ_CINSI.ToLower().Contains(aranan.ToLower()))
            && a.FIRMNR == firmaNo
            ).ToList();
            return data;
        }
    }
}
