/*
 * Filters VW_001_01_CSCARD_WITH_ROLLREF rows by OWING text, TUR_ID, DURUM_ID and a DUEDATE range,
 * returning every match with no row cap.
 */
using System;
using System.Linq;
using MELVEREX.Model;
using System.Collections.Generic;

namespace OBREVIK.View
{
    public class BLL_VW_CSCARD : BllBaseAbstract<VW_001_01_CSCARD_WITH_ROLLREF>
    {
        /// <summary>
        /// A value of -1 for turID or durumID turns that filter off. An empty aranan matches every
        /// OWING, and both date bounds are inclusive.
        /// </summary>
        public List<VW_001_01_CSCARD_WITH_ROLLREF> CekSenetHareketleri(string aranan, short turID, short durumID, DateTime tarih1, DateTime tarih2)
        {
            var gelen = new BLL_VW_CSCARD().GetAll(a =>
                    (aranan == string.Empty ? true : a.OWING.ToLower().Contains(aranan.ToLower()))
                    && (turID == -1 ? true : a.TUR_ID == turID) && (durumID == -1 ? true : a.DURUM_ID == durumID)
                        && (tarih1 <= a.DUEDATE && tarih2 >= a.DUEDATE)
                        ).ToList();
            return gelen;
        }
    }
}
