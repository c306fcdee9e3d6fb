/*
 * Saves a single offer line, choosing update or add by its ID, and deletes a line by ID.
 */
using System.Linq;
using OBVOTIX;
using OBVOTIX.Model;
using System.Linq.Expressions;
using OBVOTIX.Entities;
using GALROTRO;

namespace GALROTRO.Business
{
    public class BLL_TEKLIF_DETAY : BllBaseAbstract<TBL_TEKLIF_DETAY>
    {
        public void TeklifDetayEkleGuncelle(TBL_TEKLIF_DETAY teklifDetay)
        {
            // An ID of zero or below is treated as a new line.
            if (teklifDetay.ID > 0)
                Update(teklifDetay);
            else
                Add(teklifDetay);
        }

        public void TeklifDetaySil(int teklifDetayID)
        {
            TBL_TEKLIF_DETAY tbl = GetAll(a => a.ID == teklifDetayID).FirstOrDefault();

            // A missing ID is ignored rather than failing.
            if(tbl != null)
            {
                Delete(tbl);
            }
        }
    }
}
