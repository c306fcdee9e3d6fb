/*
 * Records a user's link to a place only once, adding a TBL_KULLANICI_ADRES row only when none
 * exists yet for that user and place pair.
 */
using System.Linq;
using OBVOTIX.Model;

namespace GALROTRO.Business
{
    public class BLL_KULLANICI_ADRES : BllBaseAbstract<TBL_KULLANICI_ADRES>
    {

        public void KullaniciAdresSorgulaKaydet(int kullaniciID, int yerID, string nav)
        {
            var kullaniciAdres = new BLL_KULLANICI_ADRES()
            .GetAll(p => p.KULLANICI_ID == kullaniciID && p.YER_ID == yerID).FirstOrDefault();

            // An existing row is left as it is, so a new nav value is not saved for it.
            if (kullaniciAdres == null)
            {
                var tblKullaniciAdres = new TBL_KULLANICI_ADRES();
                tblKullaniciAdres.YER_ID = yerID;
                tblKullaniciAdres.KULLANICI_ID = kullaniciID;
                tblKullaniciAdres.NAV = nav;
                new BLL_KULLANICI_ADRES().Add(tblKullaniciAdres);
            }
        }

    }

}
