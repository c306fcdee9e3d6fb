/*
 * Summarizes one customer's rental rows by stock item: rows for the given customer ID come from
 * the inherited GetAll, are grouped in memory by stock name and reference, and each
 * TUP_KIRA_GRUP_ENT holds the group's summed day count and its rows.
 */
using MELVEREX;
using MELVEREX.Model;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.SqlClient;

namespace OBREVIK.View.VELVETRA
{
    public class BLL_VIEW_TUP_KIRA_TEMP : BllBaseAbstract<ZEN_VW_001_01_TUP_KIRA_TEMP>
    {
        public List<TUP_KIRA_GRUP_ENT> TupKiraDetaylari(int cariID)
        {
            var liste = new List<TUP_KIRA_GRUP_ENT>();
            // A customer ID that matches no rows yields an empty list.
            var gelen = from c in new BLL_VIEW_TUP_KIRA_TEMP().GetAll(a => a.CARI_ID == cariID)
                        .ToList()
                        group c by new
                        {
                            // Grouping on STOCKREF as well keeps distinct items that share a name
                            // in separate groups.
                            c.STOK_ADI,
                            c.STOCKREF
                        } into gcs
                        select new TUP_KIRA_GRUP_ENT()
                        {
                            STOK_ADI = gcs.Key.STOK_ADI,
                            TOPLAM_GUN = gcs.Sum(b => b.GUN_SAYISI.Value),
                            DETAYLAR = gcs.ToList()
                        };
            return gelen.ToList();
        }
    }

    public class TUP_KIRA_GRUP_ENT
    {
        public string STOK_ADI { get; set; }
        public double TOPLAM_GUN { get; set; }
        public List<ZEN_VW_001_01_TUP_KIRA_TEMP> DETAYLAR { get; set; }
    }
}
