/*
 * Stores JSON notification payloads stamped with the local time and lists them by day range.
 */
using MELVEREX;
using MELVEREX.Model;

using System;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK
{
   public class  BLL_OS_NOTIFY:BllBaseAbstract<MMX_OS_NOTIFY>
    {
        public MMX_OS_NOTIFY OsNOtifyEkle(string jsonData)
        {
            MMX_OS_NOTIFY notify = new MMX_OS_NOTIFY();
            notify.JSON_DATA = jsonData;
            notify.OP_DATE = DateTime.Now;
            new BLL_OS_NOTIFY().Add(notify);

            return notify;
        }

        public List<MMX_OS_NOTIFY> OsNotifyListesi(DateTime tarih1, DateTime tarih2)
        {
            tarih1 = DateTime.Parse(tarih1.ToShortDateString());
            // Both dates are cut to their day, and the end becomes 23:59:59. For example, 10:30 on
            // the 7th for both gives 00:00 to 23:59:59 of the 7th.
            tarih2 = DateTime.Parse(tarih2.ToShortDateString()).AddHours(23).AddMinutes(59).AddSeconds(59);


            // Both bounds are strict, so a row stamped exactly at midnight of the start day is
            // left out.
            return new BLL_OS_NOTIFY().GetAll(a => a.OP_DATE > tarih1 && a.OP_DATE < tarih2).ToList();

        }

    }
}
