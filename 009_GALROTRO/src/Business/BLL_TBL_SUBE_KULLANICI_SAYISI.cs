/*
 * Data access for TBL_FIRMA_SUBE_KULLANICI_SAYISI using only the inherited generic operations.
 */
using OBVOTIX.Model;

namespace GALROTRO.Business
{
    public class BLL_SUBE_KULLANICI_SAYISI : BllBaseAbstract<TBL_FIRMA_SUBE_KULLANICI_SAYISI>
    {
        public BLL_SUBE_KULLANICI_SAYISI()
        {
        }
    }
}
