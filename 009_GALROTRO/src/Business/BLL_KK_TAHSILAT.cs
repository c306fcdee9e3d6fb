/*
 * Saves TBL_KK_TAHSILAT records through BllBaseAbstract's Add, called on a new instance.
 */
using OBVOTIX.Model;

namespace GALROTRO.Business
{
    public class BLL_KK_TAHSILAT : BllBaseAbstract<TBL_KK_TAHSILAT>
    {
        public void Ekle(TBL_KK_TAHSILAT kkTahsilat, string aliciMail)
        {
            new BLL_KK_TAHSILAT().Add(kkTahsilat);
        }
    }

}
