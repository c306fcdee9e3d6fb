using System;
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;

namespace OBREVIK.View
{
    /// <summary>
    /// Kampanya satırları (VW_001_KAMPANYA_DETAY): satırın koşulu cari kodu, cari özel kodları ve malzeme kodudur;
    /// boş koşul her değere uyar.
    /// </summary>
    public class BLL_VW_KAMPANYA_DETAY : BllBaseAbstract<VW_001_KAMPANYA_DETAY>
    {
        /// <summary>Bugün geçerli kampanyaların, bu cariye ve verilen malzemelerden birine uyan satırları.</summary>
        public List<VW_001_KAMPANYA_DETAY> UygulanacakKampanyaDetaylari(string cariKodu, string cariSpecode, string cariSpecode2, string cariSpecode3, string cariSpecode4, string cariSpecode5, List<string> malzemeKodlari)
        {
            DateTime bugun = DateTime.Today;
            // A null list counts as empty, and blank codes are dropped. With no codes left, only
            // lines without an item code can match.
            var kodlar = (malzemeKodlari ?? new List<string>()).Where(k => !string.IsNullOrEmpty(k)).ToList();
            // A line must satisfy every condition at once. Results are ordered by PRIORITY, then
            // LINENR within the same priority.
            return GetAll(a => a.ACTIVE == 0 && a.BEGDATE <= bugun && a.ENDDATE >= bugun)
                   .Where(a => Uyar(a.CARI_KODU, cariKodu) && Uyar(a.CARI_SPECODE, cariSpecode) && Uyar(a.CARI_SPECODE2, cariSpecode2)
                               && Uyar(a.CARI_SPECODE3, cariSpecode3) && Uyar(a.CARI_SPECODE4, cariSpecode4) && Uyar(a.CARI_SPECODE5, cariSpecode5)
                               && (string.IsNullOrEmpty(a.MALZEME_KODU) || kodlar.Contains(a.MALZEME_KODU)))
                   .OrderBy(a => a.PRIORITY).ThenBy(a => a.LINENR).ToList();
        }

        /// <summary>
        /// An empty or null condition matches any value, including null. Otherwise the match must
        /// be exact and case-sensitive, e.g. condition "A1" does not match "a1".
        /// </summary>
        private static bool Uyar(string kosul, string deger)
        {
            return string.IsNullOrEmpty(kosul) || kosul == deger;
        }
    }
}
