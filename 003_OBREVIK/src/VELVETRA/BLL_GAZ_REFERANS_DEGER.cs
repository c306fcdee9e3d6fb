/*
 * Saves, deletes and fetches gas reference values. Only one reference is allowed per GAZ_STOK_ID
 * when inserting.
 */
using MELVEREX.Model;
using System.Linq;

namespace OBREVIK.VELVETRA
{
    public class BLL_GAZ_REFERANS_DEGER : BllBaseAbstract<ZEN_GAZ_REFERANS_DEGER>
    {
        public ZEN_GAZ_REFERANS_DEGER Kaydet(ZEN_GAZ_REFERANS_DEGER param)
        {
            if (param.ID > 0)
            {
                new BLL_GAZ_REFERANS_DEGER().Update(param);
            }
            else
            {
                // The uniqueness check runs only for new rows. An update may still point at a
                // GAZ_STOK_ID that is already used.
                var referansvarmi = new BLL_GAZ_REFERANS_DEGER().GetAll(p => p.GAZ_STOK_ID == param.GAZ_STOK_ID).FirstOrDefault();
                if (referansvarmi == null)
                {
                    new BLL_GAZ_REFERANS_DEGER().Add(param);
                }
                else
                    return null;

            }
            return param;
        }

        public bool Sil(int id)
        {
            // Deletes through a stub entity that carries only the ID.
            return new BLL_GAZ_REFERANS_DEGER().Delete(new ZEN_GAZ_REFERANS_DEGER { ID = id });
        }

        public ZEN_GAZ_REFERANS_DEGER GetirID(int id)
        {
            return new BLL_GAZ_REFERANS_DEGER().GetAll(a => a.ID == id).FirstOrDefault();
        }
    }
}
