/*
 * Reads and upserts the service-address row for a bundle, keyed by BUNDLE_ID.
 */
using System.Linq;
using OBVOTIX;
using OBVOTIX.Model;
using Newtonsoft.Json;
using System.Linq.Expressions;
using OBVOTIX.Entities;

namespace GALROTRO.Business
{
    public class BLL_BUNDLE_SERVIS_ADRES : BllBaseAbstract<TBL_BUNDLE_SERVIS_ADRES>
    {
        public TBL_BUNDLE_SERVIS_ADRES GetirBundleID(string bundleID)
        {
            return GetAll(a => a.BUNDLE_ID == bundleID).FirstOrDefault();
        }

        public TBL_BUNDLE_SERVIS_ADRES EkleGuncelle(string bundleID, string servisBilgisi)
        {
            TBL_BUNDLE_SERVIS_ADRES tbl = GetAll(a => a.BUNDLE_ID == bundleID).FirstOrDefault();

            // An existing row for the bundle only has SERVIS_BILGISI replaced; otherwise a new row
            // is built with both fields and added. If several rows share the ID, only the first
            // one GetAll returns is touched.
            if (tbl != null)
            {
                tbl.SERVIS_BILGISI = servisBilgisi;
                Update(tbl);
            }
            else
            {
                tbl = new TBL_BUNDLE_SERVIS_ADRES();
                tbl.SERVIS_BILGISI = servisBilgisi;
                tbl.BUNDLE_ID = bundleID;
                Add(tbl);
            }

            return tbl;
        }
    }
}
