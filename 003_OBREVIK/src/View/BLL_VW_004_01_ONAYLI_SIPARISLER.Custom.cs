/*
 * Reads approved order lines due for shipment and merges them into one row per item, unit and
 * UINFO combination. GetAll applies date and optional filters, GroupBy merges matching lines, and
 * Select builds the combined rows with summed quantities and the joined source line references.
 */
using System;
using System.Linq;
using System.Collections.Generic;


using System.Linq.Expressions;
using MELVEREX.Model;


namespace OBREVIK.View
{

    public class BLL_VW_ONAYLI_SEVKEDILECEK_SIPARISLER : BllBaseAbstract<VW_001_01_ONAYLI_SEVKEDILECEK_SIPARISLER>  
    {
        public List<OnayliSevkedilecekSiparisEnt> OnayliSevkecilecekSiparisler(DateTime tarih1, DateTime tarih2, int salesmanRef, short ambar, string specode, int minSatirAdedi, int maxSatirAdedi)
        {
            List<OnayliSevkedilecekSiparisEnt> _onayliSevkecilecekSiparisler = new List<OnayliSevkedilecekSiparisEnt>();


            BLL_VW_ONAYLI_SEVKEDILECEK_SIPARISLER _BLL = new BLL_VW_ONAYLI_SEVKEDILECEK_SIPARISLER();

            // Date bounds are inclusive, and specode is compared case-insensitively. A
            // non-positive salesmanRef, negative ambar, empty specode or non-positive min/max
            // disables that filter, so min 2 and max 0 keep lines whose SATIR_SAYISI is at least
            // 2.
            List<VW_001_01_ONAYLI_SEVKEDILECEK_SIPARISLER> hamData = _BLL.GetAll(a => a.ORFICHE_DATE >= tarih1 && a.ORFICHE_DATE <= tarih2
                && (salesmanRef <= 0 || a.SALESMANREF == salesmanRef) &&
                (ambar < 0 || a.SOURCEINDEX == ambar)
                && (specode == string.Empty || a.ORFICHE_SPECODE.ToUpper() == specode.ToUpper())
                && (maxSatirAdedi <= 0 || a.SATIR_SAYISI <= maxSatirAdedi)
                && (minSatirAdedi <= 0 || a.SATIR_SAYISI >= minSatirAdedi)).ToList();

             var musteriGruplari = hamData.ToList().GroupBy(c => new { STOCKREF = c.STOCKREF, IS_CODE = c.IS_CODE, IS_DEFINITION = c.IS_DEFINITION, UOMREF = c.UOMREF, USREF = c.USREF, UINFO1 = c.UINFO1, UINFO2 = c.UINFO2, UINFO3 = c.UINFO3 });
            // PRICE is a plain average, not weighted by amount, so lines priced 10 and 20 give 15.
            // VAT and VATINC come from the group's first line, so other values in the group are
            // dropped.
            _onayliSevkecilecekSiparisler = musteriGruplari.Select(gcs => new OnayliSevkedilecekSiparisEnt
            {
                STOCKREF = gcs.Key.STOCKREF,
                IS_CODE = gcs.Key.IS_CODE,
                IS_DEFINITION = gcs.Key.IS_DEFINITION,
                VAT = gcs.FirstOrDefault().VAT,
                UOMREF = gcs.Key.UOMREF,
                USREF = gcs.Key.USREF,
                UINFO1 = gcs.Key.UINFO1,
                UINFO2 = gcs.Key.UINFO2,
                UINFO3 = gcs.Key.UINFO3,
                VATINC = gcs.FirstOrDefault().VATINC, 
                AMOUNT = gcs.Sum(a => a.AMOUNT),
                PRICE = gcs.Average(a => a.PRICE),
                TOTAL = gcs.Sum(a => a.TOTAL),
                SHIPPEDAMOUNT = gcs.Sum(a => a.SHIPPEDAMOUNT),
                SiparisDetayIDStrArray = string.Join(",", gcs.ToList().Select(a => a.LOGICALREF))
            }).ToList();

            return _onayliSevkecilecekSiparisler;
        }
    }
    public class OnayliSevkedilecekSiparisEnt  : VW_001_01_ONAYLI_SEVKEDILECEK_SIPARISLER
    {
        /// <summary>
        /// Comma-separated LOGICALREFs of the merged lines, for example "12,15".
        /// </summary>
        public string SiparisDetayIDStrArray { get; set; }
    }
}
