/*
 * Saves one record through the inherited base methods: a positive ID means Update, anything else
 * means Add, and the same object is returned.
 */
using MELVEREX;

namespace OBREVIK.View
{
    public class BLL_MMX_YAZARKASA : BllBaseAbstract<MMX_001_YAZARKASA>
    {
        public MMX_001_YAZARKASA EkleGuncelle(MMX_001_YAZARKASA bank)
        {
            if (bank.ID > 0)
            {
                Update(bank);
            }
            else
            {
                Add(bank);
            }

            return bank;
        }
    }
}
