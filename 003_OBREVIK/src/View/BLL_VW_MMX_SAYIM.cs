/*
 * Reads VW_001_MMX_SAYIM rows in three ways: a filtered list, up to 25 rows for one STOCKREF, and
 * a grouped summary of rows not marked as synced. Each method builds its own repository instance
 * and shares no state.
 */
using System;
using System.Linq;
using MELVEREX.Model;
using System.Collections.Generic;
using MELVEREX.Entities;
using System.Data.Entity;

namespace OBREVIK.View
{
    public class BLL_VW_MMX_SAYIM : BllBaseAbstract<VW_001_MMX_SAYIM>
    {
        /// <summary>
        /// A kullaniciID or malzemeID of 0 or below, or a negative durum, turns that filter off. A
        /// durum of 1 keeps rows with IS_SYNC true, and any other non-negative value keeps rows
        /// with IS_SYNC false. Both date bounds are inclusive.
        /// </summary>
        public List<VW_001_MMX_SAYIM> SayimListesiGrupsuz(string aranan, int kullaniciID, int malzemeID, short durum, DateTime tarih1, DateTime tarih2)
        {
            var gelen = new BLL_VW_MMX_SAYIM().GetAll(a =>
                    ((string.IsNullOrEmpty(aranan)) ? true : a.NAME.ToLower().Contains(aranan.ToLower()))
                    && (kullaniciID > 0 ? a.CLIENT_ID == kullaniciID : true) && (malzemeID > 0 ? a.STOCKREF == malzemeID : true) && (durum >= 0 ? (a.IS_SYNC == (durum == 1 ? true : false)) : true) && a.DATE >= tarih1 && a.DATE <= tarih2).ToList();
            return gelen;
        }

        /// <summary>
        /// Take(25) has no ordering before it, so which 25 rows come back is not fixed by this
        /// code.
        /// </summary>
        public List<VW_001_MMX_SAYIM> sayimListesiUrunBazli(int urunID)
        {
            var gelen = new BLL_VW_MMX_SAYIM().GetAll(a => a.STOCKREF == urunID).Take(25).ToList();
            return gelen;
        }

        /// <summary>
        /// Groups rows whose IS_SYNC is not true by warehouse, item, unit, variant and client. Each
        /// group gives one row with the latest DATE and the summed AMOUNT. For example, two rows
        /// with the same key and AMOUNT values 3 and 5 become one row with AMOUNT 8.
        /// </summary>
        public List<VW_001_MMX_SAYIM> sayimListesiGetir()
        {
            // ToList runs before GroupBy, so the grouping and the construction of new
            // VW_001_MMX_SAYIM objects happen in memory rather than in the database query.
            var gelen = new BLL_VW_MMX_SAYIM().GetAll(a => a.IS_SYNC != true).ToList()
            .GroupBy(c => new
            {
                c.WAREHOUSEREF,
                c.DEPO,
                c.STOCKREF,
                c.CODE,
                c.NAME,
                c.UNITSETREF,
                c.UNITLINEREF,
                c.BRM_CODE,
                c.BIRIM,
                c.VARIANTREF,
                c.CLIENT_ID
            })
            .Select(gcs => new VW_001_MMX_SAYIM
            {
                WAREHOUSEREF = gcs.Key.WAREHOUSEREF,
                DEPO = gcs.Key.DEPO,
                STOCKREF = gcs.Key.STOCKREF,
                CODE = gcs.Key.CODE,
                NAME = gcs.Key.NAME,
                DATE = gcs.Max(a => a.DATE),
                UNITSETREF = gcs.Key.UNITSETREF,
                UNITLINEREF = gcs.Key.UNITLINEREF,
                BRM_CODE = gcs.Key.BRM_CODE,
                BIRIM = gcs.Key.BIRIM,
                AMOUNT = gcs.Sum(a => a.AMOUNT),
                VARIANTREF = gcs.Key.VARIANTREF,
                CLIENT_ID = gcs.Key.CLIENT_ID
            });

            return gelen.ToList();
        }
    }
}
