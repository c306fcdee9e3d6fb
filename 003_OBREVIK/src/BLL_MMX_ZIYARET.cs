using System;
using System.Linq;
using MELVEREX.Model;

namespace OBREVIK
{
    /// <summary>Müşteri ziyaretleri (MMX_001_ZIYARET) ve ziyaret satırları (MMX_001_ZIYARET_DETAY).</summary>
    public class BLL_MMX_ZIYARET : BllBaseAbstract<MMX_001_ZIYARET>
    {
        /// <summary>
        /// ID 0 ya da -1 ise ziyareti ekler, değilse günceller. ziyaretiTamamla ise ziyaret, tamamlandığı anı ve yeri
        /// taşıyan bir kapanış satırıyla (MMX_001_ZIYARET_DETAY) kapatılır.
        /// </summary>
        public void ZiyaretEkleGuncelle(MMX_001_ZIYARET ziyaret, bool ziyaretiTamamla)
        {
            // The closing line below reads ziyaret.ID after this step, so it must hold the stored
            // key by then.
            if (ziyaret.ID <= 0)
                new BLL_MMX_ZIYARET().Add(ziyaret);
            else
                new BLL_MMX_ZIYARET().Update(ziyaret);

            // A closing line is added on every call with true; earlier closing lines are not
            // checked.
            if (ziyaretiTamamla)
            {
                new BLL_MMX_ZIYARET_DETAY().Add(new MMX_001_ZIYARET_DETAY
                {
                    ZIYARET_ID = ziyaret.ID,
                    TARIH = DateTime.Now,
                    MMX_CLIENT_ID = ziyaret.MMX_CLIENT_ID,
                    BASLIK = "Ziyaret tamamlandı",
                    LAT = ziyaret.LAT,
                    LNG = ziyaret.LNG
                });
            }
        }

        /// <summary>Ziyareti satırlarıyla birlikte siler.</summary>
        public void ZiyaretSil(int ziyaretID)
        {
            // Lines go first so none is left pointing at a removed visit; ToList loads them all
            // before any delete.
            foreach (var detay in new BLL_MMX_ZIYARET_DETAY().GetAll(a => a.ZIYARET_ID == ziyaretID).ToList())
                new BLL_MMX_ZIYARET_DETAY().Delete(detay);

            var ziyaret = new BLL_MMX_ZIYARET().GetAll(a => a.ID == ziyaretID).FirstOrDefault();
            // A missing visit is not an error; its lines are still removed.
            if (ziyaret != null)
                new BLL_MMX_ZIYARET().Delete(ziyaret);
        }
    }
}
