/*
 * Adds, updates, fetches and deletes temporary collection/payment records by ID through the base
 * repository.
 */
using MELVEREX;
using MELVEREX.Model;
using Newtonsoft.Json;
using System.Linq;
using System.Web;
using System.Net.Http;
using MELVEREX.Entities.Objects;


namespace OBREVIK
{
    public class BLL_MMX_COLLECTION_PAYMENT : BllBaseAbstract<MMX_001_01_COLLECTION_PAYMENT>
    {
        public MMX_001_01_COLLECTION_PAYMENT TempTahsilatOdemeEkleGuncelle(MMX_001_01_COLLECTION_PAYMENT tahsilatOdeme)
        {
            // ID above zero means update, otherwise add. The same object passed in is returned.
            if (tahsilatOdeme.ID > 0)
            {
                Update(tahsilatOdeme);
            }
            else
            {
                Add(tahsilatOdeme);
            }
            return tahsilatOdeme;
        }

        public MMX_001_01_COLLECTION_PAYMENT TempTahsilatOdemeGetirID(int id)
        {
            return GetAll(a => a.ID == id).FirstOrDefault();
        }

        public bool TempTahsilatOdemeSilByID(int id)
        {
            // Deletes through a stub carrying only ID and returns the repository's result.
            return Delete(new MMX_001_01_COLLECTION_PAYMENT { ID = id });
        }
    }
}
