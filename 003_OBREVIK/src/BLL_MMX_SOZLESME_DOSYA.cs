/*
 * Lists the file rows that belong to one contract. The contract delete uses this list to remove
 * them.
 */
using MELVEREX;
using MELVEREX.Model;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK
{
  public  class BLL_MMX_SOZLESME_DOSYA:BllBaseAbstract<MMX_SOZLESME_DOSYA>
    {
        public List<MMX_SOZLESME_DOSYA>GetirSozlesmeID(int sozlesmeID)
        {
            return new BLL_MMX_SOZLESME_DOSYA().GetAll(a => a.SOZLESME_ID == sozlesmeID).ToList();
        }

    }
}
