/*
 * Reads chat messages between two users in both directions and merges them into one timeline.
 */
using MELVEREX;
using MELVEREX.Model;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK
{
    public class BLL_SOHBET : BllBaseAbstract<MMX_SOHBET>
    {
        public List<MMX_SOHBET> KullaniciBazliSohbetListesi(int gonderenKullanici,int alanKullanici)
        {
            List<MMX_SOHBET> sohbet = new BLL_SOHBET().GetAll(a => a.GONDEREN_KULLANICI_ID == gonderenKullanici && a.ALAN_KULLANICI_ID == alanKullanici).ToList();
            List<MMX_SOHBET> sohbetKarsi = new List<MMX_SOHBET>();

            // When both IDs are the same, the reverse query would return the same rows again, so
            // it is skipped.
            if (gonderenKullanici!=alanKullanici)
            {
                sohbetKarsi = new BLL_SOHBET().GetAll(a => a.GONDEREN_KULLANICI_ID == alanKullanici && a.ALAN_KULLANICI_ID == gonderenKullanici).ToList();
            }

  
            sohbet = sohbet.Concat(sohbetKarsi).ToList();
            // Merged messages are ordered by TARIH, oldest first.
            return sohbet.OrderBy(a => a.TARIH).ToList();

        }
    }
}
