/*
 * Saves visit detail rows, inserting or updating according to an ID marker.
 */
using MELVEREX.Model;

namespace OBREVIK
{
    public class BLL_MMX_ZIYARET_DETAY : BllBaseAbstract<MMX_001_ZIYARET_DETAY>
    {
        public void ZiyaretDetayEkleGuncelle(MMX_001_ZIYARET_DETAY ziyaretDetay)
        {
            // Only an ID of exactly -1 means a new row; any other value, including 0, goes to
            // Update.
            if (ziyaretDetay.ID==-1)
            {
                var bllZiyaretDetay = new BLL_MMX_ZIYARET_DETAY();
                bllZiyaretDetay.Add(ziyaretDetay);
            }
            else
            {
                var bllZiyaretDetay = new BLL_MMX_ZIYARET_DETAY();
                bllZiyaretDetay.Update(ziyaretDetay);
            }
        }

    }
}
