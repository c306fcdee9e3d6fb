/*
 * Lists VW_001_01_KARLILIK_ANALIZI rows filtered by text across client and item fields and by a
 * date range that covers whole days.
 */
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK.View
{
    public class BLL_VW_KARLILIK_ANALIZI : BllBaseAbstract<VW_001_01_KARLILIK_ANALIZI>
    {
        public List<VW_001_01_KARLILIK_ANALIZI> KarlilikAnaliziGetir(string aranan, DateTime tarih1, DateTime tarih2)
        {
            tarih1 = DateTime.Parse(tarih1.ToShortDateString());
            // The end bound becomes 23:59:59 on tarih2's day, so rows from that day still pass the
            // inclusive comparison. For example, a row at 18:00 on tarih2 is included.
            tarih2 = DateTime.Parse(tarih2.ToShortDateString()).AddHours(23)
                                                               .AddMinutes(59)
                                                               .AddSeconds(59);

            // A non-empty aranan matches a row when CLNTC_CODE, CLNTC_DEFINITION_, ITMSC_CODE or
            // ITMSC_NAME contains it. A null or empty aranan skips the text filter.
            var sonuc = GetAll(a => (!string.IsNullOrEmpty(aranan) ? a.CLNTC_CODE.Contains(aranan) || a.CLNTC_DEFINITION_.Contains(aranan) || a.ITMSC_CODE.Contains(aranan) || a.ITMSC_NAME.Contains(aranan) : true) 
                                    && (tarih1 <= a.DATE_ && tarih2 >= a.DATE_));

            return sonuc.ToList(); 
        }
    }
}
