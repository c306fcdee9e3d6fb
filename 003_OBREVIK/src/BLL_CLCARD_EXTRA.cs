/*
 * Reads and saves MMX_001_CLCARD_EXTRA records. Lookup returns the first match for CARI_ID or
 * null; saving updates when ID is positive, otherwise adds, and returns the same object.
 */
using System.Linq;
using MELVEREX;
using MELVEREX.Model;

namespace OBREVIK
{
    public class BLL_CLCARD_EXTRA : BllBaseAbstract<MMX_001_CLCARD_EXTRA>
    {
        public MMX_001_CLCARD_EXTRA CariYetkiGetirID(int cariID)
        {
            return GetAll(a => a.CARI_ID == cariID).FirstOrDefault();
        }

        public MMX_001_CLCARD_EXTRA CariYetkiKaydet(MMX_001_CLCARD_EXTRA yetki)
        {
            if (yetki.ID > 0)
                Update(yetki);
            else
                Add(yetki);

            return yetki;
        }
    }
}
