/*
 * Reads visit detail rows through a new BLL_VW_ZIYARET_DETAY instance's GetAll filter: one row by
 * ID, all rows of a visit, or rows matched by optional search filters.
 */
using OBREVIK.Base;
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK.View
{
    public class BLL_VW_ZIYARET_DETAY : BllBaseAbstract<VW_MMX_001_ZIYARET_DETAY>
    {
        public VW_MMX_001_ZIYARET_DETAY ZiyaretDetayGetirIDBazli(int id)
        {
            // Returns null when no row has the ID.
            return new BLL_VW_ZIYARET_DETAY().GetAll(a => (a.ID == id)).FirstOrDefault();
        }

        public List<VW_MMX_001_ZIYARET_DETAY> ZiyaretDetayGetir(int ziyaretID)
        {
            return new BLL_VW_ZIYARET_DETAY().GetAll(a => (a.ZIYARET_ID == ziyaretID)).ToList();
        }

        /// <summary>
        /// A value of -1 for kullaniciID, cariID or sonDurum turns that filter off, and a null or
        /// empty aranan skips the case-insensitive search in BASLIK, ICERIK and CARI_UNVAN.
        /// </summary>
        public List<VW_MMX_001_ZIYARET_DETAY> ZiyaretDetayHareketGetir(string aranan, int kullaniciID, int cariID, DateTime tarih1, DateTime tarih2, int sonDurum)
        {
            // The upper bound is exclusive, so a tarih2 at midnight still keeps rows from its
            // whole day.
            var tarih2T = tarih2.AddDays(1);
            return new BLL_VW_ZIYARET_DETAY().GetAll(a =>
            (!string.IsNullOrEmpty(aranan)? (a.BASLIK.ToLower().Contains(aranan.ToLower()) || a.ICERIK.ToLower().Contains(aranan.ToLower()) || a.CARI_UNVAN.ToLower().Contains(aranan.ToLower())): true) &&
            (kullaniciID == -1 ? true : a.MMX_CLIENT_ID == kullaniciID) &&
            (cariID == -1 ? true : a.CARI_ID == cariID) &&
             (a.TARIH >= tarih1 && a.TARIH < tarih2T) &&
            (sonDurum == -1 ? true : a.DURUM_ID == sonDurum)
            ).ToList();
        }
    }
}
