/*
 * Saves a dynamic page record and returns the same object it was given.
 */
using MELVEREX.Entities;
using MELVEREX.Model;
using System.Linq.Expressions;

namespace OBREVIK
{
    public class BLL_MMX_DYN_PAGE:BllBaseAbstract<MELVEREX.Model.MMX_DYN_PAGE>
    {
        public MELVEREX.Model.MMX_DYN_PAGE EkleGuncelle( MMX_DYN_PAGE sayfa)
        {
            // -1 marks a page that is not stored yet. Any other ID, including 0, goes to Update.
            if (sayfa.ID == -1)
            {
                new BLL_MMX_DYN_PAGE().Add(sayfa);
            }
            else
            {
                new BLL_MMX_DYN_PAGE().Update(sayfa);
            }
            return sayfa;
        }

    }
}
