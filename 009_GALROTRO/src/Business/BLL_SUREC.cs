/*
 * Saves processes, updating when the ID is positive and adding otherwise, and deletes them
 * together with their stages.
 */
using System.Linq;
using OBVOTIX.Model;

namespace GALROTRO.Business
{
    public class BLL_SUREC : BllBaseAbstract<TBL_SUREC>
    {
        public void SurecEkleGuncelle(TBL_SUREC surec)
        {
            if (surec.ID > 0)
            {
                Update(surec);
            }
            else
            {
                Add(surec);
            }
        }

        public void SurecSil(int surecID)
        {
            var durum = GetAll(a => a.ID == surecID).FirstOrDefault();
            if (durum != null)
            {
                    // Every stage of the process is deleted before the process row; an unknown id
                    // does nothing.
                    var surecAsamaları = new BLL_SUREC_ASAMA().GetAll(a => a.SUREC_ID == surecID).ToList();
                    foreach (var x in surecAsamaları)
                    {
                        new BLL_SUREC_ASAMA().Delete(x);
                    }
                    Delete(durum);
            }
        }
    }
}
