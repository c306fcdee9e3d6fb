/*
 * Looks up the integration company record for a given account ID, returning null when no record
 * matches.
 */
using System.Linq;
using MELVEREX.Model;

namespace OBREVIK.VELVETRA
{
    public class BLL_ENTEGRASYON_FIRMA : BllBaseAbstract<ZEN_ENTEGRASYON_FIRMA>
    {
        public ZEN_ENTEGRASYON_FIRMA EntegrasyonFirmaGetirEntCariID(int entCariID)
        {
            return new BLL_ENTEGRASYON_FIRMA().GetAll(a=> a.ENT_CARI_ID == entCariID).FirstOrDefault();
        }
    }
}
