/*
 * Maintains ramp records: saving by an ID convention, bumping a running serial counter, and
 * deleting a ramp only when no filling operation still refers to it.
 */
using System.Linq;
using MELVEREX.Model;

namespace OBREVIK.VELVETRA
{
    public class BLL_DOLUM_RAMPA : BllBaseAbstract<ZEN_DOLUM_RAMPA>
    {
        public ZEN_DOLUM_RAMPA EkleGuncelle(ZEN_DOLUM_RAMPA rampa)
        {
            // An ID of -1 marks a new record to insert; any other ID updates the existing record.
            if (rampa.ID == -1)
            {
                new BLL_DOLUM_RAMPA().Add(rampa);
            }
            else
            {
                new BLL_DOLUM_RAMPA().Update(rampa);
            }
            return rampa;
        }

        public bool DolumPartiArttir(int rampaID)
        {
            // A ramp ID that matches no row leaves rampa null, and the next line then throws.
            var rampa = new BLL_DOLUM_RAMPA().GetAll(a => a.ID == rampaID).FirstOrDefault();
            rampa.SERI_NO_ARTAN = rampa.SERI_NO_ARTAN + 1;
            return new BLL_DOLUM_RAMPA().Update(rampa);
        }

        public int DolumRampaSil(int rampaID)
        {
            var mesaj = 1;//sillindi
         
                // A single linked operation is enough to block deletion.
                var islemler = new BLL_TUP_DOLUM_ISLEM().GetAll(a => a.RAMPA_ID == rampaID).FirstOrDefault();
                if (islemler == null)
                {
                    // A stub carrying only the ID is passed to Delete.
                    new BLL_DOLUM_RAMPA().Delete(new ZEN_DOLUM_RAMPA { ID = rampaID });
                }
                else
                {
                    mesaj = 2; //Aktif kasalara tanımlandığı için sılınemedi
                }
           
            // 1 means deleted; 2 means kept because operations still use the ramp.
            return mesaj;
        }
    }
}
