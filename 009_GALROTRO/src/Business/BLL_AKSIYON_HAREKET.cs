/*
 * Data access for action history rows; AksiyonHareketEkleGuncelle updates when the ID is positive
 * and adds otherwise.
 */
using OBVOTIX.Model;

namespace GALROTRO.Business
{
    public class BLL_AKSIYON_HAREKET : BllBaseAbstract<TBL_AKSIYON_HAREKET>
    {
        public void AksiyonHareketEkleGuncelle(TBL_AKSIYON_HAREKET aksiyonHareket)
        {
            if (aksiyonHareket.ID > 0)
                Update(aksiyonHareket);
            else
                Add(aksiyonHareket);
        }
    }
}
