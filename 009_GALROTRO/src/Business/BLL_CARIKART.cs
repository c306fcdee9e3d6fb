/*
 * Reads and writes TBL_CARIKART records through BllBaseAbstract's GetAll, Add, Update and Delete,
 * and hands staff records to a new BLL_CARIKART_PERSONEL on each call. The save methods choose by
 * ID: above zero updates the row, and zero or below adds it. The long save overload also writes
 * the card's TBL_LISANS row through BLL_LISANS.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBVOTIX.Model;

namespace GALROTRO.Business
{
    public class BLL_CARIKART : BllBaseAbstract<TBL_CARIKART>
    {

        #region MyRegion

        public void CariKartPersonelEkleGuncelle(TBL_CARIKART_PERSONEL personel)
        {
            if (personel.ID > 0)
            {
                new BLL_CARIKART_PERSONEL().Update(personel);
            }
            else
            {
                new BLL_CARIKART_PERSONEL().Add(personel);
            }
        }


        /// <summary>
        /// Returns the first card whose ID matches, or null when none does.
        /// </summary>
        public TBL_CARIKART CariKartGetir(int id)
        {
            return GetAll(a => a.ID.ToString() == id.ToString()).FirstOrDefault();
        }

        /// <summary>
        /// Empty input returns the first 250 cards; otherwise it returns cards whose UNVAN contains
        /// the text, ignoring case, capped at 250. A null string throws on Length.
        /// </summary>
        public List<TBL_CARIKART> CariKartAra(string aranan)
        {
            var list = aranan.Length == 0
                ? GetAll().Take(250).ToList()
                : GetAll(a => a.UNVAN.ToLower().Contains(aranan.ToLower())).Take(250).ToList();
            return list;
        }

        public void CariKartPersonelSil(TBL_CARIKART_PERSONEL personel)
        {
            new BLL_CARIKART_PERSONEL().Delete(personel);
        }

        public void CariKartEkleGuncelle(TBL_CARIKART cariKart)
        {
            if (cariKart.ID > 0)
            {
                Update(cariKart);
            }
            else
            {
                Add(cariKart);
            }
        }

        /// <summary>
        /// A null card creates both a card and its license; otherwise only the card's license is
        /// created or refreshed, and the same card is returned.
        /// </summary>
        public TBL_CARIKART CariKartEkleGuncelle(TBL_CARIKART cariKart, string lisansAnahtari, int uygulamaPaketID,
            int kullaniciSayisi, DateTime bitisTarihi, string vn, string unvan, short lisansTurID, int subeSayisi)
        {
            if (cariKart == null)
            {
                cariKart = new TBL_CARIKART();
                cariKart.AKTIF = 1;
                cariKart.KAYITTARIHI = DateTime.Now;
                cariKart.KLASOR = vn;
                cariKart.KOD = vn;
                cariKart.KULLANICI_ADI = vn;
                cariKart.LOGO_LISANS_ANAHTARI = lisansAnahtari;
                // The password is the last four characters of vn, e.g. "1234567890" gives "7890";
                // a vn shorter than four characters makes Substring throw.
                cariKart.SIFRE = vn.Substring(vn.Length - 4);
                cariKart.UNVAN = unvan;
                cariKart.UYGULAMA_PAKET_BAZLI_LISANS = 1;

                // The card is added first, since the license below reads cariKart.ID as it stands
                // after this call.
                new BLL_CARIKART().Add(cariKart);

                var lisans = new TBL_LISANS();
                lisans.CARIKART_ID = cariKart.ID;
                lisans.KULLANICI_SAYISI = kullaniciSayisi;
                lisans.LISANS_BASLANGIC = DateTime.Now;
                lisans.LISANS_BITIS = bitisTarihi;
                lisans.LISANS_TURU_ID = lisansTurID;
                lisans.UYGULAMA_PAKET_ID = uygulamaPaketID;
                lisans.HDD_SERI = "";
                lisans.SUBE_SAYISI = subeSayisi;

                new BLL_LISANS().Add(lisans);
            }
            else
            {
                var ekle = false;
                // Looks up this card's license for package 1, 2 or 3, and reuses the first match.
                var lisans = new BLL_LISANS().GetAll(a =>
                        a.CARIKART_ID == cariKart.ID &&
                        (a.UYGULAMA_PAKET_ID == 1 || a.UYGULAMA_PAKET_ID == 2 || a.UYGULAMA_PAKET_ID == 3))
                    .FirstOrDefault();
                if (lisans == null)
                {
                    lisans = new TBL_LISANS();
                    lisans.CARIKART_ID = cariKart.ID;
                    lisans.HDD_SERI = "";
                    ekle = true;
                }

                lisans.SUBE_SAYISI = subeSayisi;
                lisans.KULLANICI_SAYISI = kullaniciSayisi;
                // The start date resets to now on every save, for a new or a reused license.
                lisans.LISANS_BASLANGIC = DateTime.Now;
                lisans.LISANS_BITIS = bitisTarihi;
                lisans.LISANS_TURU_ID = lisansTurID;
                lisans.UYGULAMA_PAKET_ID = uygulamaPaketID;

                if (ekle) new BLL_LISANS().Add(lisans);
                else new BLL_LISANS().Update(lisans);
            }

            return cariKart;
        }
        #endregion

    }
}
