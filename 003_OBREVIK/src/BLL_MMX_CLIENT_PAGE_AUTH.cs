/*
 * Builds the page permission list a client sees in one culture by merging the client's stored rows
 * with the page catalogue in firmaConfig.UygulamaSayfalari. The first pass turns each stored row
 * whose page has a catalogue entry in that culture into a result that carries the stored flags.
 * The second pass adds each catalogue page in that culture that the client has no row for, with
 * list-only defaults. Page metadata comes from the catalogue in both passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK
{
    public class BLL_MMX_CLIENT_PAGE_AUTH : BllBaseAbstract<MELVEREX.Model.MMX_CLIENT_PAGE_AUTH>
    {
        public List<MELVEREX.Entities.SP_MMX_CLIENT_PAGE_AUTH_Result> YetkiliSayfaListesi(int clientID, string culture)
        {
            List<MELVEREX.Entities.SP_MMX_CLIENT_PAGE_AUTH_Result> sayfaYetkiTS = new List<MELVEREX.Entities.SP_MMX_CLIENT_PAGE_AUTH_Result>();
            List<MELVEREX.Model.MMX_CLIENT_PAGE_AUTH> yetkiListesiDB = this.GetAll(a => a.CLIENT_ID == clientID).ToList();
            // Page ids are collected from all of the client's rows, whatever their culture; a row
            // with a null PAGE_ID makes .Value throw.
            var yetkilisayfalar = yetkiListesiDB.Select(b => b.PAGE_ID.Value).ToList();

            foreach (var item in yetkiListesiDB)
            {
                // Rows whose page has no entry for this culture are skipped. They still count in
                // yetkilisayfalar, so such a page appears in neither pass.
                var filtre = MELVEREX.BaseRepository.firmaConfig.UygulamaSayfalari.Where(a => a.SAYFA_ID == item.PAGE_ID && a.CULTURE == culture).FirstOrDefault();

                if (filtre != null)
                {
                    // Nullable 0/1 catalogue fields become bools, with null read as false.
                    sayfaYetkiTS.Add(new MELVEREX.Entities.SP_MMX_CLIENT_PAGE_AUTH_Result
                    {
                        IS_SEEN_MAIN_PAGE = (filtre.ANASAYFADA_GOSTER ?? 0) == 1,
                        IS_SPECIAL_PAGE = (filtre.OZEL_SAYFA ?? 0) == 1,
                        IS_VISIBILE = (filtre.AKTIF ?? 0) == 1,
                        PAGE_CLASS = filtre.SAYFA_CLASS,
                        PAGE_COMPONENT = filtre.TS_KOMPONENT,
                        PAGE_FA_ICON = filtre.FA_ICON,
                        PAGE_ID = filtre.SAYFA_ID,
                        PAGE_ION_ICON = filtre.ION_ICON,
                        PAGE_NAME = filtre.SAYFA_ADI,
                        PARENT_PAGE_ID = filtre.PARENT_ID,
                        CULTURE = filtre.CULTURE,

                        // aşağıdaki bilgiler clcard page'den çekiliyor
                        CLIENT_GROUP_ID = item.CLIENT_GROUP_ID,
                        CLIENT_ID = item.CLIENT_ID,
                        C_ACCESS = item.C_ACCESS,
                        C_ADD = item.C_ADD,
                        C_ADMIN_CONFIRM = item.C_ADMIN_CONFIRM,
                        C_DELETE = item.C_DELETE,
                        C_LIST = item.C_LIST,
                        C_UPDATE = item.C_UPDATE,
                        OZEL_ALAN1 = filtre.OZEL_ALAN1,
                        OZEL_ALAN2 = filtre.OZEL_ALAN2,
                        OZEL_ALAN3 = filtre.OZEL_ALAN3
                    });
                }
            }

            // Example: client rows exist for pages 3 and 7, and the catalogue has pages 3 and 5 in
            // this culture. Page 3 comes from the first pass with its stored flags, page 5 comes
            // from here with defaults, and page 7 is omitted.
            foreach (var item in MELVEREX.BaseRepository.firmaConfig.UygulamaSayfalari.Where(a => a.CULTURE == culture && !yetkilisayfalar.Contains(a.SAYFA_ID.Value)).ToList())
            {
                // The defaults grant listing only, set no group and use the requested client id.
                sayfaYetkiTS.Add(new MELVEREX.Entities.SP_MMX_CLIENT_PAGE_AUTH_Result
                {
                    IS_SEEN_MAIN_PAGE = (item.ANASAYFADA_GOSTER ?? 0) == 1,
                    IS_SPECIAL_PAGE = (item.OZEL_SAYFA ?? 0) == 1,
                    IS_VISIBILE = (item.AKTIF ?? 0) == 1,
                    PAGE_CLASS = item.SAYFA_CLASS,
                    PAGE_COMPONENT = item.TS_KOMPONENT,
                    PAGE_FA_ICON = item.FA_ICON,
                    PAGE_ID = item.SAYFA_ID,
                    PAGE_ION_ICON = item.ION_ICON,
                    PAGE_NAME = item.SAYFA_ADI,
                    PARENT_PAGE_ID = item.PARENT_ID,
                    CULTURE = item.CULTURE,

                    CLIENT_GROUP_ID = null,
                    CLIENT_ID = clientID,
                    C_ACCESS = false,
                    C_ADD = false,
                    C_ADMIN_CONFIRM = false,
                    C_DELETE = false,
                    C_LIST = true,
                    C_UPDATE = false,
                    OZEL_ALAN1 = item.OZEL_ALAN1,
                    OZEL_ALAN2 = item.OZEL_ALAN2,
                    OZEL_ALAN3 = item.OZEL_ALAN3
                });
            }

            // Stored-permission pages come first, then the defaults, with no sorting.
            return sayfaYetkiTS;
        }
    }
}
