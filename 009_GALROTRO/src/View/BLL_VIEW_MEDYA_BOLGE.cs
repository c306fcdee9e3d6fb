/*
 * Builds a raw SQL filter over the VW_MEDYA_BOLGE view from reference types, an optional region
 * with the regions BLL_BOLGE lists with it, and an optional source reference, then runs it.
 */
using System.Collections.Generic;
using System.Linq;
using OBVOTIX.Model;
using GALROTRO.Business;

namespace GALROTRO.View
{
    public class BLL_VIEW_MEDYA_BOLGE : BllBaseAbstract<VW_MEDYA_BOLGE>
    {
        public List<VW_MEDYA_BOLGE> MedyaBolgeListesi(int bolgeID, List<int> referansTipIDListesi, int kaynakRef)
        {
            JalmevexLisansEntities dbPoly = new JalmevexLisansEntities();
            List<int> bolgeIDList = new List<int>();
            // The region list is built only for a positive bolgeID.
            if (bolgeID > 0)
            {
                var bolgeler = new BLL_BOLGE().UstBolgelerleBirlikteBolgeListesiOlustur(bolgeID, true);
                bolgeIDList = bolgeler.Select(a => (int)a.ID).ToList();
            }

            // The reference-type filter is always part of the query; [3,5] gives
            // "MEDYA_REFERANS_TIP_ID in (3,5)".
            string sql = "MEDYA_REFERANS_TIP_ID in (" + string.Join(",", referansTipIDListesi) + ")";

            if (bolgeID > 0)
            {
                // The region condition is added only for a positive bolgeID, using the region list
                // built above.
                sql += " AND BOLGE_ID in (" + string.Join(",", bolgeIDList) + ")";
            }

            // A zero or negative kaynakRef leaves out the source filter.
            if (kaynakRef > 0)
            {
                sql += " AND KAYNAK_REF = " + kaynakRef;
            }

            List<VW_MEDYA_BOLGE> sonuc = dbPoly.Database.SqlQuery<VW_MEDYA_BOLGE>("select * from VW_MEDYA_BOLGE where " + sql).ToList();

            return sonuc;
        }


    }
}
