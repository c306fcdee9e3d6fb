/*
 * Stores notification records. Both overloads stamp ISLEM_TARIHI with the local time and save
 * through a new instance of this class, so any date the caller set is never kept.
 */
using MELVEREX;
using MELVEREX.Model;
using System;

namespace OBREVIK
{
    public class BLL_MMX_BILDIRIM_HAREKET :BllBaseAbstract<MMX_001_BILDIRIM_HAREKET>
    {
        /// <summary>
        /// Builds the record from the arguments, with ALAN_CARI_ID fixed at 0 and DURUMU set to 1.
        /// clientID becomes the sender and alanClientID the receiver.
        /// </summary>
        public void BildirimEkle(int bildirimID,int clientID,int alanClientID,string icerik,string baslik, short modulID,short turID)
        {
            MMX_001_BILDIRIM_HAREKET bildirimHareket = new MMX_001_BILDIRIM_HAREKET();
            bildirimHareket.ALAN_MMX_CLIENT_ID = alanClientID;
            bildirimHareket.ALAN_CARI_ID = 0;
            bildirimHareket.BILDIRIM_ID = bildirimID;
            bildirimHareket.GONDEREN_MMX_CLIENT_ID = clientID;
            bildirimHareket.ICERIK = icerik;
            bildirimHareket.DURUMU =  (short)1;

            bildirimHareket.TUR_ID =turID;
            bildirimHareket.MODUL_ID = modulID;

            bildirimHareket.BASLIK = baslik;
            bildirimHareket.ISLEM_TARIHI = DateTime.Now;
            new BLL_MMX_BILDIRIM_HAREKET().Add(bildirimHareket);

        }
        /// <summary>
        /// Saves a record the caller has already filled, overwriting its ISLEM_TARIHI first.
        /// </summary>
        public void BildirimEkle(MMX_001_BILDIRIM_HAREKET bildirimHareket)
        {
            bildirimHareket.ISLEM_TARIHI = DateTime.Now;
            new BLL_MMX_BILDIRIM_HAREKET().Add(bildirimHareket);

        }
    }
}
