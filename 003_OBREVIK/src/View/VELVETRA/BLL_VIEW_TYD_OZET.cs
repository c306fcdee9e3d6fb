/*
 * Builds tube-count totals from the ZEN_VW_TYD_OZET_RAPOR view. It loads the rows that
 * listelemeTuru selects, counts them by HAREKET_DURUM_ID against fixed code sets, and fills an
 * OzetRaporSonuc. The PESIN_SATIS_CARISI account from BaseRepository.sistemAyarlari decides which
 * owner the row filter compares against.
 */
using MELVEREX;
using MELVEREX.Entities;
using MELVEREX.Model;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace OBREVIK.View.VELVETRA
{

    public class BLL_VIEW_TYD_OZET : BllBaseAbstract<ZEN_VW_TYD_OZET_RAPOR>
    {
        public OzetRaporSonuc TydOzetRapor(int listelemeTuru)
        {
            OzetRaporSonuc sonuc = new OzetRaporSonuc();
            // doluTupHareketTurleri is exactly the union of the firm and customer full sets, and
            // bosTupHareketTurleri the union of the two empty sets, so the full total equals firm
            // full plus customer full. A code in none of the arrays, such as 2, counts only toward
            // TOPLAM_TUP_SAYISI.
            int[] doluTupHareketTurleri = new int[] { 5, 7, 9, 11, 12, 15 };
            int[] bosTupHareketTurleri = new int[] { 1, 4, 6, 8, 10, 14 };
            int[] musteriDoluTupHareketTurleri = new int[] { 9 };
            int[] musteriBosTupHareketTurleri = new int[] { 8 };
            int[] firmaDoluTupHareketTurleri = new int[] { 5, 7, 11, 12, 15 };
            int[] firmaBosTupHareketTurleri = new int[] { 1, 4, 6, 10, 14 };

            AyarEntity ayar = BaseRepository.sistemAyarlari;
            // Without settings the owner ID stays -1, so listelemeTuru 1 keeps only rows whose
            // TUP_SAHIBI_ID is -1.
            int cariID = -1;
            if (ayar != null)
            {
                cariID = ayar.PESIN_SATIS_CARISI;
            }

            // -1 keeps all rows, 1 keeps rows owned by cariID, and any other value keeps the rest;
            // for example, with cariID 42 and listelemeTuru 2, every row whose owner is not 42 is
            // returned.
            List<ZEN_VW_TYD_OZET_RAPOR> liste = new BLL_VIEW_TYD_OZET().GetAll(a =>
                                                      listelemeTuru == -1 ? true :
                                                      listelemeTuru == 1 ? a.TUP_SAHIBI_ID == cariID :
                                                      a.TUP_SAHIBI_ID != cariID
                                                      ).ToList();

            sonuc.TOPLAM_TUP_SAYISI = liste.Count;
            // Every row must have HAREKET_DURUM_ID set, since .Value on a null throws
            // InvalidOperationException and the whole report fails.
            sonuc.TOPLAM_DOLU_TUP_SAYISI = liste.Where(a => doluTupHareketTurleri.ToList().Contains(a.HAREKET_DURUM_ID.Value)).Count();
            sonuc.TOPLAM_BOS_TUP_SAYISI = liste.Where(a => bosTupHareketTurleri.ToList().Contains(a.HAREKET_DURUM_ID.Value)).Count();
            sonuc.TOPLAM_FIRMADAKI_DOLU_TUP_SAYISI = liste.Where(a => firmaDoluTupHareketTurleri.ToList().Contains(a.HAREKET_DURUM_ID.Value)).Count();
            sonuc.TOPLAM_FIRMADAKI_BOS_TUP_SAYISI = liste.Where(a => firmaBosTupHareketTurleri.ToList().Contains(a.HAREKET_DURUM_ID.Value)).Count();
            // The firm and customer totals are sums of their full and empty counts rather than row
            // counts, so rows with other codes are left out of them.
            sonuc.TOPLAM_FIRMADAKI_TUP_SAYISI = sonuc.TOPLAM_FIRMADAKI_DOLU_TUP_SAYISI + sonuc.TOPLAM_FIRMADAKI_BOS_TUP_SAYISI;
            sonuc.TOPLAM_MUSTERIDEKI_DOLU_TUP_SAYISI = liste.Where(a => musteriDoluTupHareketTurleri.ToList().Contains(a.HAREKET_DURUM_ID.Value)).Count();
            sonuc.TOPLAM_MUSTERIDEKI_BOS_TUP_SAYISI = liste.Where(a => musteriBosTupHareketTurleri.ToList().Contains(a.HAREKET_DURUM_ID.Value)).Count();
            sonuc.TOPLAM_MUSTERIDEKI_TUP_SAYISI = sonuc.TOPLAM_MUSTERIDEKI_DOLU_TUP_SAYISI + sonuc.TOPLAM_MUSTERIDEKI_BOS_TUP_SAYISI;


            return sonuc;
        }


    }
    public class OzetRaporSonuc
    {
        public int TOPLAM_TUP_SAYISI { get; set; }
        public int TOPLAM_BOS_TUP_SAYISI { get; set; }
        public int TOPLAM_DOLU_TUP_SAYISI { get; set; }
        public int TOPLAM_MUSTERIDEKI_TUP_SAYISI { get; set; }
        public int TOPLAM_MUSTERIDEKI_DOLU_TUP_SAYISI { get; set; }
        public int TOPLAM_MUSTERIDEKI_BOS_TUP_SAYISI { get; set; }
        public int TOPLAM_FIRMADAKI_TUP_SAYISI { get; set; }
        public int TOPLAM_FIRMADAKI_DOLU_TUP_SAYISI { get; set; }
        public int TOPLAM_FIRMADAKI_BOS_TUP_SAYISI { get; set; }
    }
}
