/*
 * Lists the tr-TR category rows of one application through BllBaseAbstract's GetAll, running the
 * query on a new BLL_KATEGORI instance.
 */
using System.Collections.Generic;
using System.Linq;
using OBVOTIX.Model;

namespace GALROTRO.Business
{
    public class BLL_KATEGORI : BllBaseAbstract<TBL_KATEGORI>
    {
        public List<TBL_KATEGORI> KategoriListesi(int uygulamaID)
        {
            var list = new BLL_KATEGORI()
                .GetAll(a => a.DIL == "tr-TR" && a.UYGULAMA_ID == uygulamaID).ToList();
            return list;

        }

    }

}
