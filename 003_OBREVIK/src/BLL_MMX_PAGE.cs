/*
 * Builds MMX_PAGE objects in SIRA order from the page definitions in BaseRepository.firmaConfig.
 * No database query is made.
 */
using MELVEREX;
using MELVEREX.Model;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace OBREVIK
{
    public class BLL_MMX_PAGE:BllBaseAbstract<MELVEREX.Model.MMX_PAGE>
    {
        /// <summary>
        /// Yönetici Modülü Genel Sayfa Listesi
        /// </summary>
        public List<MMX_PAGE> SayfaListesi()
        {
            List<MMX_PAGE> liste = new List<MMX_PAGE>();
            foreach (var srf in MELVEREX.BaseRepository.firmaConfig.UygulamaSayfalari.OrderBy(a=>a.SIRA).ToList())
            {
                MMX_PAGE sayfa = new MMX_PAGE();
                // SAYFA_ID must have a value, because .Value throws on a definition without one.
                sayfa.ID = srf.SAYFA_ID.Value;
                // The integer flags become booleans. Only 0 is false, so any other value, for
                // example 2, counts as true.
                sayfa.IS_SEEN_MAIN_PAGE = !(srf.ANASAYFADA_GOSTER == 0);
                sayfa.IS_SPECIAL_PAGE = !(srf.OZEL_SAYFA == 0);
                sayfa.IS_VISIBILE = !(srf.AKTIF == 0);
                sayfa.PAGE_CLASS = srf.SAYFA_CLASS;
                sayfa.PAGE_COMPONENT = srf.TS_KOMPONENT;
                sayfa.PAGE_FA_ICON = srf.FA_ICON;
                sayfa.PAGE_ID = srf.SAYFA_ID;
                sayfa.PAGE_ION_ICON = srf.ION_ICON;
                sayfa.PAGE_NAME = srf.SAYFA_ADI;
                sayfa.PARENT_PAGE_ID = srf.PARENT_ID;

                
                liste.Add(sayfa);
            }
            return liste;
        }
    }
}
