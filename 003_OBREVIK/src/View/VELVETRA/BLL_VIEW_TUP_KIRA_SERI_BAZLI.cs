/*
 * Builds per-customer rental day summaries: rows passing the filters come from the inherited
 * GetAll, are grouped in memory by customer title and ID, and each group keeps its summed day
 * total and its source rows.
 */
using MELVEREX;
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.SqlClient;

namespace OBREVIK.View.VELVETRA
{
    public class BLL_VIEW_TUP_KIRA_SERI_BAZLI : BllBaseAbstract<ZEN_VW_001_01_TUP_KIRA_SERI_BAZLI_Result>
    {
        public List<TUP_KIRA_SERI_GRUP_ENT> KiraListesiSeriBazli(string aranan, int tumListe)
        {
            var liste = new List<TUP_KIRA_SERI_GRUP_ENT>();
            // A tumListe of 1 keeps rows with any day total, while any other value keeps only
            // totals above zero; a null or empty search term skips the case-insensitive title
            // match.
            var gelen = from c in new BLL_VIEW_TUP_KIRA_SERI_BAZLI().GetAll(a => ((tumListe == 1 ? true : a.ODENECEK_GUN_TOPLAMI_SERI_BAZLI > (double)0) && ((aranan == string.Empty || aranan == null) ? true : a.CARI_UNVAN.ToLower().Contains(aranan.ToLower()) || a.CARI_UNVAN.ToLower().Contains(aranan.ToLower()))))
                        .ToList()
                        group c by new
                        {
                            // Keying on the ID as well keeps customers that share a title in
                            // separate groups.
                            c.CARI_UNVAN,
                            c.CARI_ID
                        } into gcs
                        select new TUP_KIRA_SERI_GRUP_ENT()
                        {
                            CARI_UNVAN = gcs.Key.CARI_UNVAN,
                            TOPLAM_GUN = gcs.Sum(b => b.ODENECEK_GUN_TOPLAMI_SERI_BAZLI.Value),
                            DETAYLAR = gcs.ToList()
                        };
            return gelen.ToList();
        }
    }

    public class TUP_KIRA_SERI_GRUP_ENT
    {
        public string CARI_UNVAN { get; set; }
        public double TOPLAM_GUN { get; set; }
        public List<ZEN_VW_001_01_TUP_KIRA_SERI_BAZLI_Result> DETAYLAR { get; set; }
    }

}
