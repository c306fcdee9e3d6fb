/*
 * Filters VW_001_01_KSLINES rows by text, CARDREF, SIGN, an inclusive DATE_ range and SALESMANREF.
 * A value of -1 turns off each numeric filter.
 */
using System;
using System.Linq;
using MELVEREX.Model;
using System.Collections.Generic;

namespace OBREVIK.View
{
    public class BLL_VW_KSLINES : BllBaseAbstract<VW_001_01_KSLINES>
    {
        public List<VW_001_01_KSLINES> KasaHareketleri(string aranan, int kasaID, short girisCikis, DateTime tarih1, DateTime tarih2, int satisPersonelID)
        {
            // An empty aranan matches all rows. Otherwise KS_NAME is compared in lowercase, while
            // KS_CODE is compared with aranan as passed.
            var gelen = new BLL_VW_KSLINES().GetAll(a =>
                    (aranan == string.Empty ? true : a.KS_NAME.ToLower().Contains(aranan.ToLower()) || a.KS_CODE.Contains(aranan))
                    && (kasaID == -1 ? true : a.CARDREF == kasaID) && (girisCikis == -1 ? true : a.SIGN == girisCikis)
                        && (tarih1 <= a.DATE_ && tarih2 >= a.DATE_)
                        && (satisPersonelID == -1 ? true : a.SALESMANREF == satisPersonelID)).ToList();
            return gelen;
        }
    }
}
