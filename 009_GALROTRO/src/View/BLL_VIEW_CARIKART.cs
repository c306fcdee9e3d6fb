/*
 * Returns active account cards whose BA_BITIS falls within an inclusive date range, narrowed by
 * optional filters and capped at a given count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBVOTIX.Model;

namespace GALROTRO.View
{
    public class BLL_VIEW_CARIKART : BllBaseAbstract<VW_CARIKART>
    {
        public List<VW_CARIKART> CariKartGetir(int cariID, string aranan, int take, DateTime baBaslangic, DateTime baBitis, int temsilci = -1, int ustBayi = -1,string sehir="")
        {
            // The representative, parent dealer and card ID filters apply only above zero. The
            // search text matches UNVAN or KOD, and the city matches IL as a substring. Rows whose
            // AKTIF is not 1 are always excluded, and no ordering comes before Take.
            return GetAll(x =>
                (x.BA_BITIS >= baBaslangic && x.BA_BITIS <= baBitis) &&
                (temsilci > 0 ? x.TEMSILCI == temsilci : true) &&
                (ustBayi > 0 ? x.BAYI_ID == ustBayi : true) &&
                (cariID > 0 ? x.ID == cariID : true) &&
                (!string.IsNullOrEmpty(aranan) ? x.UNVAN.Contains(aranan) || x.KOD.Contains(aranan) : true) &&
                (!string.IsNullOrEmpty(sehir) ? x.IL.Contains(sehir) : true) &&
                (x.AKTIF == 1))
                .Take(take).ToList();
        }
    }
}
