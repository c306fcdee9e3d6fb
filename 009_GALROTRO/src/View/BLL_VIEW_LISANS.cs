/*
 * Filters the licence view by optional text, account, dealer, representative and application, and
 * always by the licence end-date range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBVOTIX.Model;

namespace GALROTRO.View
{
    public class BLL_VIEW_LISANS : BllBaseAbstract<VW_LISANS>
    {
        public List<VW_LISANS> LisansBilgileriGetir(string aranan, int cariID, int uygulamaID, int bayiID, int temsilciID, DateTime tarih1, DateTime tarih2)
        {
            // A non-positive ID or an empty text turns its filter off. The LISANS_BITIS range
            // includes both ends and always applies, so a tarih1 later than tarih2 returns
            // nothing.
            return GetAll(x =>
                (!string.IsNullOrEmpty(aranan) ? (x.CARI_UNVAN.Contains(aranan) || x.UYGULAMA_ADI.Contains(aranan) || x.UST_BAYI_UNVAN.Contains(aranan)) : true) &&
                (cariID > 0 ? x.CARIKART_ID == cariID : true) &&
                (bayiID > 0 ? x.BAYI_ID == bayiID : true) &&
                (temsilciID > 0 ? x.TEMSILCI == temsilciID : true) &&
                (x.LISANS_BITIS >= tarih1 && x.LISANS_BITIS <= tarih2) &&
                (uygulamaID > 0 ? x.UYGULAMA_ID == uygulamaID : true)
                ).ToList();
        }
    }
}
