/*
 * Lists the dynamic pages a client may see. When that client's BLL_MMX_CLIENT row has AUTH_ID 1,
 * it returns every page. Otherwise it returns only pages whose IDs appear in the client's
 * BLL_MMX_DYN_PAGE_CLIENT link rows. GetirSayfaKodu returns rows with an exact PAGE_CODE match.
 */
using System.Linq;
using MELVEREX.Model;
using System.Collections.Generic;
using MELVEREX.Entities;
using System.Data.Entity;

namespace OBREVIK.View
{
    public class BLL_VW_MMX_DYN_PAGE : BllBaseAbstract<VW_MMX_DYN_PAGE>
    {
        public List<VW_MMX_DYN_PAGE> DinamikSayfalar(int clientID)
        {
            var musteriTemsilcisi = new BLL_MMX_CLIENT().GetAll(a => a.ID == clientID).FirstOrDefault();
            var r = new List<VW_MMX_DYN_PAGE>();
            if (musteriTemsilcisi.AUTH_ID == 1)
            {
                r = new BLL_VW_MMX_DYN_PAGE().GetAll().ToList();
            }
            else
            {
                var yetkiliSayfalar = new BLL_MMX_DYN_PAGE_CLIENT().GetAll(a => a.CLIENT_ID == clientID).ToList();
                // DYN_PAGE_ID.Value requires every link row for this client to have a page ID set.
                // A client with no link rows gets an empty list.
                var yetkiliSayfalarIdList = yetkiliSayfalar.Select(a => a.DYN_PAGE_ID.Value).ToList();
                r = new BLL_VW_MMX_DYN_PAGE().GetAll(a => yetkiliSayfalarIdList.Contains(a.ID)).ToList();
            }
            return r;
        }

        public List<VW_MMX_DYN_PAGE> GetirSayfaKodu(string sayfaKodu)
        {
            var gelen = new BLL_VW_MMX_DYN_PAGE().GetAll(a => a.PAGE_CODE == sayfaKodu).ToList();
            return gelen;
        }
    }
}
