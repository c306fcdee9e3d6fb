/*
 * Reuses the speed, user, type and text filters of `BLL_VW_CLIENT_GEOPOS.Konumlar`, then applies a
 * date window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;

namespace OBREVIK.View
{
    /// <summary>Personel konum geçmişi: VW_001_01_CLIENT_GEOPOS'taki tüm noktalar, tarih aralığında ve zamana göre sıralı.</summary>
    public class BLL_VW_CLIENT_GEOPOS_DETAIL : BllBaseAbstract<VW_001_01_CLIENT_GEOPOS>
    {
        public List<VW_001_01_CLIENT_GEOPOS> Ara(string aranan, double hiz1, double hiz2, int kullaniciId, int konumTurId, DateTime tarih1, DateTime tarih2)
        {
            // The end bound is midnight after `tarih2`, so that whole day counts. `tarih1` keeps
            // its time of day.
            DateTime bitis = tarih2.Date.AddDays(1);
            // `Konumlar` returns a list, so the date filter and sort run in memory.
            return new BLL_VW_CLIENT_GEOPOS().Konumlar(aranan, hiz1, hiz2, kullaniciId, konumTurId)
                .Where(a => a.ISLEM_TARIHI >= tarih1 && a.ISLEM_TARIHI < bitis)
                .OrderBy(a => a.KULLANICI_ID).ThenBy(a => a.ISLEM_TARIHI)
                .ToList();
        }
    }
}
