/*
 * Searches rows of the VW_MMX_001_ZIYARET view, either by ID or by text, user, account, date,
 * status and account authorization codes.
 */
using OBREVIK.Base;
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK.View
{
    public class BLL_VW_ZIYARET : BllBaseAbstract<VW_MMX_001_ZIYARET>
    {
        /// <summary>
        /// Returns the first row with a matching ID, or null if there is none.
        /// </summary>
        public VW_MMX_001_ZIYARET ZiyaretGetirIDBazli(int id) {
            return new BLL_VW_ZIYARET().GetAll(a => (a.ID == id)).FirstOrDefault();
        }

        /// <summary>
        /// A value of -1 skips kullaniciID, cariID and sonDurum. A non-empty secilenKullaniciIdList
        /// applies on top of kullaniciID, and a null MMX_CLIENT_ID counts as -1.
        /// </summary>
        public List<VW_MMX_001_ZIYARET> ZiyaretGetir(string aranan, int kullaniciID, int cariID, DateTime tarih1, DateTime tarih2, int sonDurum, string cariYetkiKodlari ="", List<int> secilenKullaniciIdList = null) {
            if(secilenKullaniciIdList == null) {
                secilenKullaniciIdList = new List<int>();
            }

           // Adding one day and using an exclusive bound includes all of tarih2's day: an end of
           // 10 May 00:00 admits times before 11 May 00:00.
           var tarih2T = tarih2.AddDays(1);
            // The codes are split on commas or semicolons and trimmed, so "A;B, C" becomes A, B
            // and C.
            var yetkiKodListesi = (cariYetkiKodlari ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(k => k.Trim()).ToList();
            // A row passes the code check if no codes were given, if it has no CARI_YETKI_KOD, or
            // if its code is in the list.
            return new BLL_VW_ZIYARET().GetAll(a =>
            (!string.IsNullOrEmpty(aranan)? (a.BASLIK.ToLower().Contains(aranan.ToLower()) || a.ICERIK.ToLower().Contains(aranan.ToLower()) || a.CARI_UNVAN.ToLower().Contains(aranan.ToLower())): true) &&
            (kullaniciID == -1 ? true : a.MMX_CLIENT_ID == kullaniciID) &&
            (cariID == -1 ? true : a.CARI_ID == cariID) &&
             (a.TARIH >= tarih1 && a.TARIH < tarih2T) &&
            (sonDurum == -1 ? true : a.SON_DURUM == sonDurum) &&
            (string.IsNullOrEmpty(cariYetkiKodlari) || string.IsNullOrEmpty(a.CARI_YETKI_KOD) || yetkiKodListesi.Contains(a.CARI_YETKI_KOD)) &&
             (secilenKullaniciIdList.Count > 0 ? secilenKullaniciIdList.Contains(a.MMX_CLIENT_ID ?? -1) : true)
            ).ToList();
        }
    }
}
