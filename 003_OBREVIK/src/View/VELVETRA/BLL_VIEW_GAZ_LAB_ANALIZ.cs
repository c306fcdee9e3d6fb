/*
 * Lists gas lab analysis rows within a date range, optionally narrowed by ramp and by a text match
 * on tube type, barcode or filling batch number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;

namespace OBREVIK.View.VELVETRA
{
    public class BLL_VIEW_GAZ_LAB_ANALIZ : BllBaseAbstract<ZEN_VW_001_GAZ_LAB_ANALIZ>
    {
        public List<ZEN_VW_001_GAZ_LAB_ANALIZ> Listele(string aranan, int rampaID, DateTime tarih1, DateTime tarih2)
        {
            // Both bounds are cut to midnight by a short-date round trip; tarih2 then moves one
            // day ahead and is an exclusive bound, so a tarih2 of 14:30 still takes in all of that
            // day.
            tarih1 = DateTime.Parse(tarih1.ToShortDateString());
            tarih2 = DateTime.Parse(tarih2.ToShortDateString()).AddDays(1);

            // Only TUP_CINSI is lowered before matching; the barcode and batch number are compared
            // with aranan as given.
            var data = GetAll(a =>
                (aranan == string.Empty ? true : a.TUP_CINSI.ToLower().Contains(aranan.ToLower()) || a.TUP_BARKOD.Contains(aranan) || a.DOLUM_PARTI_NO.Contains(aranan)) &&
                (rampaID == -1 ? true : a.RAMPA_ID == rampaID) && (a.ISLEM_TARIHI >= tarih1 && a.ISLEM_TARIHI < tarih2)
            ).ToList();
            return data;
        }
    }
}
