/*
 * Maintains process stages. Deleting a stage first moves its actions to another stage of the same
 * process, and new stages are numbered after the highest SIRA.
 */
using System.Linq;
using OBVOTIX.Model;

namespace GALROTRO.Business
{
    public class BLL_SUREC_ASAMA : BllBaseAbstract<TBL_SUREC_ASAMA>
    {
        public void SurecAsamaSil(int surecAsamaID)
        {
            var surecAsama = GetAll(a => a.ID == surecAsamaID).FirstOrDefault();
            if (surecAsama != null)
            {
                var surecAsamalar = GetAll(a => a.SUREC_ID == surecAsama.SUREC_ID).ToList();
                // The last remaining stage of a process is never deleted; otherwise its actions
                // move to the first other stage in query order before the delete.
                if (surecAsamalar.Count > 1)
                {
                    var aksiyonlar = new BLL_AKSIYON().GetAll(a => a.SUREC_ASAMA_ID == surecAsama.ID).ToList();
                    foreach (var aksiyon in aksiyonlar)
                    {
                        aksiyon.SUREC_ASAMA_ID = surecAsamalar.First(a => a.ID != surecAsama.ID).ID;
                        new BLL_AKSIYON().Update(aksiyon);
                    }
                    Delete(surecAsama);
                }
            }
        }

        public void SurecAsamaEkleGuncelle(TBL_SUREC_ASAMA surecAsama)
        {
            if (surecAsama.ID>0)
            {
                Update(surecAsama);
            }
            else
            {
                // A process's first stage always gets SIRA 1; otherwise a zero SIRA becomes
                // highest + 1 (highest 3 gives 4), and a nonzero SIRA is kept.
                var lastRow= GetAll(x => x.SUREC_ID == surecAsama.SUREC_ID).OrderByDescending(x => x.SIRA).FirstOrDefault();
                if(lastRow==null)
                    surecAsama.SIRA = 1;
                else if (surecAsama.SIRA == 0) 
                    surecAsama.SIRA = lastRow.SIRA + 1;
                Add(surecAsama);
            }
        }
    }
}
