/*
 * Saves a dynamic page query parameter. ID -1 adds a new row and any other ID updates.
 */
using MELVEREX.Entities;
using MELVEREX.Model;
using System.Linq.Expressions;

namespace OBREVIK
{
    public class BLL_MMX_DYN_PAGE_QUERY_PARAMTER:BllBaseAbstract<MELVEREX.Model.MMX_DYN_PAGE_QUERY_PARAMETER>
    {
        public void ParametreEkleGuncelle(MMX_DYN_PAGE_QUERY_PARAMETER queryParametre)
        {
            // Nothing is returned, so a caller that needs the saved entity must keep its own
            // reference to queryParametre.
            if (queryParametre.ID == -1)
            {
                new BLL_MMX_DYN_PAGE_QUERY_PARAMTER().Add(queryParametre);
            }
            else
            {
                new BLL_MMX_DYN_PAGE_QUERY_PARAMTER().Update(queryParametre);
            }
        }
    }
 
}
