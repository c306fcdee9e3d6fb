/*
 * Looks up, saves and deletes serial/lot count rows.
 */
using System.Collections.Generic;
using MELVEREX.Model;
using System.Linq;

namespace OBREVIK
{
    public class BLL_MMX_SAYIM_SERILOT : BllBaseAbstract<MMX_001_01_SAYIM_SERILOT>
    {
        public List<MMX_001_01_SAYIM_SERILOT> Kontrol(short depoID, string code)
        {
            // Matches on SERI_LOT_CODE alone and returns every matching row, so a code counted
            // more than once yields several entries.
            var results = GetAll(a=>a.SERI_LOT_CODE==code).ToList();
            
            return results;
        }

        public MMX_001_01_SAYIM_SERILOT EkleGuncelle(MMX_001_01_SAYIM_SERILOT sayim)
        {
            // An ID above zero updates; zero or below inserts.
            if (sayim.ID>0)
            {
                Update(sayim);
            }
            else
            {
                Add(sayim);
            }
            return sayim;
        }

        public void Sil(int id)
        {
            // Deletes through a stub carrying only the key.
            Delete(new MMX_001_01_SAYIM_SERILOT()
            {
                ID = id
            });
        }
    }
}
