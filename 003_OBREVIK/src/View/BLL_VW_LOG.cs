using System;
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;

namespace OBREVIK.View
{
    /// <summary>Kullanıcı işlem kayıtları ve ajanda (VW_001_MMX_LOG: MMX_LOG ile personel ve cari adları).</summary>
    public class BLL_VW_LOG : BllBaseAbstract<VW_001_MMX_LOG>
    {
        /// <summary>Tarih aralığındaki kayıtlar; personelID -1 tüm personel, tur -1 tüm kayıt türleri; aranan açıklamada (OZEL_ALAN1) ya da cari adında aranır.</summary>
        public List<VW_001_MMX_LOG> LogKayitGetir(DateTime tarih1, DateTime tarih2, int personelID, string aranan, short tur)
        {
            // Exclusive next-midnight bound that keeps the whole last day. For example, tarih2 = 5
            // Mar 15:30 gives < 6 Mar 00:00. tarih1 is not truncated, so its time of day still
            // applies.
            DateTime bitis = tarih2.Date.AddDays(1);
            // Both sides are lowercased, so the search ignores case. An empty search disables the
            // text filter.
            string aranacak = (aranan ?? "").ToLower();
            return GetAll(a => a.ISLEM_TARIHI >= tarih1 && a.ISLEM_TARIHI < bitis
                               && (personelID == -1 || a.PERSONEL_ID == personelID)
                               && (tur == -1 || a.LOG_TURU == tur)
                               && (aranacak == "" || (a.OZEL_ALAN1 != null && a.OZEL_ALAN1.ToLower().Contains(aranacak))
                                                  || (a.CARI_UNVAN != null && a.CARI_UNVAN.ToLower().Contains(aranacak))))
                   .OrderByDescending(a => a.ISLEM_TARIHI).ToList();
        }
    }
}
