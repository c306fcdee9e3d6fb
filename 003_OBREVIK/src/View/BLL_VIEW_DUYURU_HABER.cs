/*
 * Selects rows of VW_001_DUYURU_HABER through the inherited GetAll. A row must match the caller's
 * special and cypher codes, the requested TUR, and a date that lies inside the row's start and end
 * dates.
 */
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK.View
{
   public class BLL_VIEW_DUYURU_HABER : BllBaseAbstract<VW_001_DUYURU_HABER>
    {
        public List<VW_001_DUYURU_HABER> Listele(VW_001_DUYURU_HABER arananParams)
        {
            A_MODEL model = new A_MODEL(MELVEREX.BaseRepository.conStr);

            var aranan = arananParams.BASLIK;

            // A null ISLEM_TARIHI means the current time. A row passes only if this instant lies
            // between its BASLANGIC_TARIHI and BITIS_TARIHI, with both ends included.
            var tarih = arananParams.ISLEM_TARIHI ?? DateTime.Now;

            // When TUR is null, the filter uses type 1, so callers that give no type never get
            // rows of every type.
            var tur = arananParams.TUR ?? 1;

            // Null codes become empty strings, and the predicate below treats an empty string as
            // no filter on that column.
            var clSpecode1 = arananParams.CLSPECODE1 ?? "";
            var clSpecode2 = arananParams.CLSPECODE2 ?? "";
            var clSpecode3 = arananParams.CLSPECODE3 ?? "";
            var clSpecode4 = arananParams.CLSPECODE4 ?? "";
            var clSpecode5 = arananParams.CLSPECODE5 ?? "";
            var clCyphCode = arananParams.CLCYPHCODE ?? "";

            // A code column passes if the search code is empty, if the column contains the code as
            // a substring, or if the column holds "*". For example, search "AB" matches "XABY" and
            // "*" but not "AC".
            var liste = this.GetAll(e => ((clSpecode1 != "" ? e.CLSPECODE1.Contains(clSpecode1) : true) || e.CLSPECODE1 == "*") &&
                                         ((clSpecode2 != "" ? e.CLSPECODE2.Contains(clSpecode2) : true) || e.CLSPECODE2 == "*") &&
                                         ((clSpecode3 != "" ? e.CLSPECODE3.Contains(clSpecode3) : true) || e.CLSPECODE3 == "*") &&
                                         ((clSpecode4 != "" ? e.CLSPECODE4.Contains(clSpecode4) : true) || e.CLSPECODE4 == "*") &&
                                         ((clSpecode5 != "" ? e.CLSPECODE5.Contains(clSpecode5) : true) || e.CLSPECODE5 == "*") &&
                                         ((clCyphCode != "" ? e.CLCYPHCODE.Contains(clCyphCode) : true) || e.CLCYPHCODE == "*") &&
                                         e.TUR == tur && 
                                         e.BASLANGIC_TARIHI <= tarih && 
                                         e.BITIS_TARIHI >= tarih);

            return liste.ToList();
        }
    }
}
