/*
 * Saves a print design and returns the same object. A positive ID updates and any other ID adds.
 */
using MELVEREX;
using MELVEREX.Model;
using System.Linq.Expressions;

namespace OBREVIK
{
    public class BLL_MMX_PRINTDESIGN:BllBaseAbstract<MELVEREX.Model.MMX_PRINTDESIGN>
    {
        public MELVEREX.Model.MMX_PRINTDESIGN TasarimKaydet(MELVEREX.Model.MMX_PRINTDESIGN tasarim)
        {
            // Here 0 and negative IDs both mean a new record, unlike the -1 checks in the other
            // save methods.
            if(tasarim.ID > 0)
            {
                new BLL_MMX_PRINTDESIGN().Update(tasarim);
            }
            else
            {
                new BLL_MMX_PRINTDESIGN().Add(tasarim);
            }
            return tasarim;
        }
    }
}
