/*
 * Lists ZEN_VW_001_01_TUP_MUAYENE rows within a date range and optional filters, and regroups them
 * by stock item or by owner. Listele holds all the filtering: it widens the dates to whole days
 * and passes one predicate to the inherited GetAll. TmStokBazli and TmMusteriBazli each call
 * Listele again with the same arguments, then group its result in memory and attach each group's
 * row count and rows.
 */
using MELVEREX;
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Data.SqlClient;

namespace OBREVIK.View.VELVETRA
{
    public class BLL_VIEW_TUP_MUAYENE : BllBaseAbstract<ZEN_VW_001_01_TUP_MUAYENE>
    {

        public List<ZEN_VW_001_01_TUP_MUAYENE> Listele(string aranan, int tkkID, DateTime tarih1, DateTime tarih2, int tupStokID, int tupSahipID, short kaynakDepoNr, short hedefDepoNr)
        {
            // The round trip through the short date string drops the time part, so tarih1 starts
            // at midnight of its day.
            tarih1 = DateTime.Parse(tarih1.ToShortDateString());
            // tarih2 is moved to 23:59:59 on its own day; a value of 08:15 becomes 23:59:59 that
            // same day, so the end day is included.
            tarih2 = DateTime.Parse(tarih2.ToShortDateString()).AddHours(23).AddMinutes(59).AddSeconds(59);

            // An empty search term matches every row; otherwise it is matched case-insensitively
            // against the serial or the stock name.
            return (new BLL_VIEW_TUP_MUAYENE().GetAll(
                a => ((aranan == string.Empty ? true : a.TUP_SERI.ToLower().Contains(aranan.ToLower()) || a.TUP_STOK_ADI.ToLower().Contains(aranan.ToLower())) && 
                (a.ISLEM_TARIHI <= tarih2 && a.ISLEM_TARIHI >= tarih1) &&
                (tkkID == -1 ? true : a.TUP_KIMLIK_KART_ID == tkkID) &&
                (tupStokID == -1 ? true : a.TUP_STOK_ID == tupStokID) &&
                (tupSahipID == -1 ? true : a.TUP_SAHIBI_ID == tupSahipID) &&
                (kaynakDepoNr == -1 ? true : a.ISLEM_CIKIS_DEPO_NR == kaynakDepoNr) &&
                (hedefDepoNr == -1 ? true : a.ISLEM_HEDEF_DEPO_NR == hedefDepoNr)))).ToList();
        }

        public List<TM_STOK_GRUP> TmStokBazli(string aranan, int tkkID,  DateTime tarih1, DateTime tarih2, int tupStokID, int tupSahipID, short kaynakDepoNr, short hedefDepoNr)
        {

            var gelen = from c in Listele(aranan, tkkID, tarih1, tarih2, tupStokID, tupSahipID, kaynakDepoNr, hedefDepoNr)
                        .ToList()
                        group c by new
                        {
                            c.TUP_STOK_ID,
                            c.TUP_STOK_ADI
                        } into gcs
                        select new TM_STOK_GRUP()
                        {
                            // Value throws if a group's stock ID is null.
                            TUP_STOK_ID = gcs.Key.TUP_STOK_ID.Value,
                            TUP_STOK_ADI = gcs.Key.TUP_STOK_ADI,
                            DETAY_SAYISI = gcs.ToList().Count(),
                            DETAYLAR = gcs.ToList()
                        };
            return gelen.ToList();
        }

        public List<TM_TUP_SAHIBI_GRUP> TmMusteriBazli(string aranan, int tkkID, DateTime tarih1, DateTime tarih2, int tupStokID, int tupSahipID, short kaynakDepoNr, short hedefDepoNr)
        {

            // Rows without an owner are dropped first, so the owner key's Value below is never
            // read from null.
            var gelen = from c in Listele(aranan, tkkID, tarih1, tarih2, tupStokID, tupSahipID, kaynakDepoNr, hedefDepoNr).Where(a => a.TUP_SAHIBI_ID != null)
                        .ToList()
                        group c by new
                        {
                            c.TUP_SAHIBI_ID,
                            c.TUP_SAHIBI_UNVAN
                        } into gcs
                        select new TM_TUP_SAHIBI_GRUP()
                        {
                            TUP_SAHIBI_ID = gcs.Key.TUP_SAHIBI_ID.Value,
                            TUP_SAHIBI_UNVAN = gcs.Key.TUP_SAHIBI_UNVAN,
                            DETAY_SAYISI = gcs.ToList().Count(),
                            DETAYLAR = gcs.ToList()
                        };
            return gelen.ToList();
        }

    }
}
