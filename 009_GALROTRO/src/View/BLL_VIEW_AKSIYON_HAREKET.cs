/*
 * Filters action-movement view rows by several optional IDs and returns only the newest matches,
 * up to a set count.
 */
using System.Collections.Generic;
using System.Linq;
using OBVOTIX.Model;

namespace GALROTRO.View
{
    public class BLL_VIEW_AKSIYON_HAREKET : BllBaseAbstract<VW_AKSIYON_HAREKET>
    {
        /// <summary>
        /// Each filter applies only when its value is above zero, so the default -1 or a 0 leaves
        /// that field unfiltered. Rows are sorted by descending ID before Take, so take 100 keeps
        /// the 100 highest matching IDs.
        /// </summary>
        public List<VW_AKSIYON_HAREKET> AksiyonHareketGetirID(int aksiyonID, int durumID = -1, int cariID = -1, int turID = -1, int personelID = -1, int take = 100)
        {
            return GetAll(a =>
                (aksiyonID > 0 ? a.AKSIYON_ID == aksiyonID : true) &&
                (cariID > 0 ? a.CARIKART_ID == cariID : true) &&
                (durumID > 0 ? a.DURUM_ID == durumID : true) &&
                (turID > 0 ? a.TUR == turID : true) &&
                (personelID > 0 ? a.PERSONEL_ID == personelID : true))
                 .OrderByDescending(a => a.ID)
                .Take(take)
                .ToList();
        }
    }
}
