/*
 * Lists call records whose start time falls within a date range, optionally narrowed by search
 * text and by account or contact ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBVOTIX.Model;

namespace GALROTRO.View
{
    public class BLL_VIEW_CAGRI : BllBaseAbstract<VW_CAGRI>
    {
        public List<VW_CAGRI> AramaKayitlariGetir(DateTime tarih1, DateTime tarih2, string aranan, int cariID, int kisiID)
        {
            return GetAll(x =>
            (!string.IsNullOrEmpty(aranan) ? x.ARAYAN.Contains(aranan) || x.ARANAN.Contains(aranan) : true) &&
            (x.BASLANGIC_TARIHI >= tarih1 && x.BASLANGIC_TARIHI <= tarih2) &&
            (cariID > 0 ? x.CARIKART_ID == cariID : true) &&
            (kisiID > 0 ? x.KISI_ID == kisiID : true)).ToList();
        }
    }
}
