/*
 * Filters VW_UZAK_DESTEK records by text, BAGLANTI_TARIHI range and PERSONEL_ID, CARIKART_ID and
 * KISI_ID, returning at most take rows, 1000 by default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBVOTIX;
using OBVOTIX.Model;

namespace GALROTRO.View
{
    public class BLL_VIEW_UZAK_DESTEK : BllBaseAbstract<VW_UZAK_DESTEK>
    {
        public List<VW_UZAK_DESTEK> AlpemixKayitlariGetir(string aranan, DateTime tarih1, DateTime tarih2, int personelID, int cariID, int kisiID, int take = 1000)
        {
            // A non-empty aranan matches CARI_UNVAN, DEVICEID or KISI_UID. Both date bounds are
            // inclusive, and an ID of zero or less turns off its filter.
            List<VW_UZAK_DESTEK> result = GetAll(x => (!string.IsNullOrEmpty(aranan) ? x.CARI_UNVAN.Contains(aranan) || x.DEVICEID.Contains(aranan) || x.KISI_UID.Contains(aranan) : true) && (x.BAGLANTI_TARIHI >= tarih1 && x.BAGLANTI_TARIHI <= tarih2) && (personelID > 0 ? x.PERSONEL_ID == personelID : true) && (cariID > 0 ? x.CARIKART_ID == cariID : true) && (kisiID > 0 ? x.KISI_ID == kisiID : true)).Take(take).ToList();
            return result;
        }
    }
}
