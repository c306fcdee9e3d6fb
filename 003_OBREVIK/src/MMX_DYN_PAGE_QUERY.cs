/*
 * Saves a dynamic page query through the inherited Add and Update operations.
 */
using MELVEREX.Entities;
using MELVEREX.Model;
using System.Linq.Expressions;

namespace OBREVIK
{
    public class BLL_MMX_DYN_PAGE_QUERY:BllBaseAbstract<MELVEREX.Model.MMX_DYN_PAGE_QUERY>
    {
        /// <summary>
        /// Gönderilen sorgu nesnesini güncelleştirir. nesne -1 ise yeni kayıt ekler.
        /// </summary>
        public void SayfaSorguEkleGuncelle(MMX_DYN_PAGE_QUERY query)
        {
            // -1 means a new row to add. Any other ID, including 0, goes to Update, and nothing is
            // returned.
            if(query.ID == -1)
            {
                new BLL_MMX_DYN_PAGE_QUERY().Add(query);
            }
            else
            {
                new BLL_MMX_DYN_PAGE_QUERY().Update(query);
            }
        }
    }
}
