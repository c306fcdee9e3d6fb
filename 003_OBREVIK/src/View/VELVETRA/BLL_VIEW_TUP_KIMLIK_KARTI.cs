/*
 * Queries the ZEN_VW_001_01_TUP_KIMLIK_KARTI view in several ways. MusteridekiTupler and
 * MusteridekiTupDetaylari take the PESIN_SATIS_CARISI account from system settings as the tube
 * owner: the first gives a count per last customer, and the second gives the rows behind one
 * customer. OzelRapor, TupKimlikKartiAra, TupKimlikKartiListesiSeriNoBazli and
 * M120MusteridekiTupler filter the view directly by the arguments. Where an ID or aktiflik is
 * checked against -1, and where aranan is checked against empty, that value turns its filter off.
 * Several methods pair customer filters with HAREKET_DURUM_ID 8 or 9 and depot filters with their
 * exclusion.
 */
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;
using System;
using MELVEREX;

namespace OBREVIK.View.VELVETRA
{
    public class BLL_VIEW_TUP_KIMLIK_KARTI : BllBaseAbstract<ZEN_VW_001_01_TUP_KIMLIK_KARTI>
    {
        public List<MUSTERI_TUP_DURUM> MusteridekiTupler(string aranan)
        {
            var sistemAyarlari = BaseRepository.sistemAyarlari;
            // Without system settings the owner account stays -1 and is still used as the owner to
            // match.
            int cariID = -1;
            if (sistemAyarlari != null)
            {
                cariID = sistemAyarlari.PESIN_SATIS_CARISI;
            }

            // Tubes whose last customer is the owner account itself are left out. Rows are
            // materialised before grouping, so grouping and counting run in memory. Each group is
            // one pair of last customer ID and name: three tubes, two last at customer 5 and one
            // at customer 7, give two entries, with counts 2 and 1.
            var data = (from a in new A_MODEL(BaseRepository.conStr).ZEN_VW_001_01_TUP_KIMLIK_KARTI
                            .Where(k => k.TUP_SAHIBI_ID == cariID && k.SON_DURUM_MUSTERI_ID != cariID && (aranan == "" ? true : k.SON_DURUM_MUSTERI.Contains(aranan.ToLower()))).ToList()
                        group a by new { a.SON_DURUM_MUSTERI_ID, a.SON_DURUM_MUSTERI } into gcs
                        select new MUSTERI_TUP_DURUM
                        {
                            CARI_ID = gcs.Key.SON_DURUM_MUSTERI_ID,
                            CARI_UNVAN = gcs.Key.SON_DURUM_MUSTERI,
                            TOPLAM_TUP_SAYISI = gcs.ToList().Count()
                        }
                        ).ToList();
            return data;
        }

        public List<ZEN_VW_001_01_TUP_KIMLIK_KARTI> MusteridekiTupDetaylari(int cariID)
        {
            var sistemAyarlari = BaseRepository.sistemAyarlari;
            int onTanimliCari = -1;
            if (sistemAyarlari != null)
            {
                onTanimliCari = sistemAyarlari.PESIN_SATIS_CARISI;
            }
            // Uses the same owner account as MusteridekiTupler, so with an empty aranan these are
            // the tubes counted there for this cariID.
            var data = new A_MODEL(BaseRepository.conStr).ZEN_VW_001_01_TUP_KIMLIK_KARTI.Where(a => a.TUP_SAHIBI_ID == onTanimliCari && a.SON_DURUM_MUSTERI_ID == cariID).ToList();
            return data;
        }

        public List<ZEN_VW_001_01_TUP_KIMLIK_KARTI> OzelRapor(string aranan, int tupSahibiID, int sonDurumMusteriID, int sonDurumDepoID, int tupStokID)
        {
            A_MODEL a_model = new A_MODEL(BaseRepository.conStr);
            // Serial numbers are compared exactly, not by substring. The depot filter also drops
            // rows with HAREKET_DURUM_ID 8 or 9, while the customer filter adds no such condition.
            var data = a_model.ZEN_VW_001_01_TUP_KIMLIK_KARTI.Where(a =>
           (aranan == string.Empty ? true : a.SERI_NO == aranan || a.SERI_NO_URETICI == aranan) &&
           (tupSahibiID == -1 ? true : a.TUP_SAHIBI_ID == tupSahibiID) &&
           (sonDurumMusteriID == -1 ? true : a.SON_DURUM_MUSTERI_ID == sonDurumMusteriID) && (tupStokID == -1 ? true :
           a.TUP_STOK_ID == tupStokID) && (sonDurumDepoID == -1 ? true : a.SON_DURUM_DEPO_ID == sonDurumDepoID && a.HAREKET_DURUM_ID != 8 && a.HAREKET_DURUM_ID != 9)            
           ).ToList();

            return data;
        }

        public List<ZEN_VW_001_01_TUP_KIMLIK_KARTI> TupKimlikKartiAra(string aranan, short aktiflik, int cariID, short depoNr)
        {
            // The customer filter keeps only HAREKET_DURUM_ID 8 or 9 and the depot filter keeps
            // only other values, so passing both cariID and depoNr returns no rows. Only
            // TUP_STOK_ADI is matched by substring; the barcode and serial fields must equal
            // aranan.
            var data = new BLL_VIEW_TUP_KIMLIK_KARTI().GetAll(a =>
                    (aranan == string.Empty ? true : a.TUP_STOK_ADI.ToLower().Contains(aranan.ToLower()) ||
                     a.EK_BARKOD == aranan || a.SERI_NO == aranan || a.SERI_NO_TORSARO == aranan || a.SERI_NO_URETICI == aranan) &&
                    (aktiflik == -1 ? true : a.TUP_AKTIFLIK == aktiflik) &&
                    (cariID == -1 ? true : a.SON_DURUM_MUSTERI_ID == cariID && (a.HAREKET_DURUM_ID == 8 || a.HAREKET_DURUM_ID == 9)) && (depoNr == -1 ? true : a.SON_DURUM_DEPO_ID == depoNr && a.HAREKET_DURUM_ID != 8 && a.HAREKET_DURUM_ID != 9)
            ).ToList();
            return data;
        }

        public List<ZEN_VW_001_01_TUP_KIMLIK_KARTI> TupKimlikKartiListesiSeriNoBazli(List<string> seriNoListesi, short aktiflik)
        {
            // A row is kept when its SERI_NO equals any entry of the list; an empty list returns
            // no rows.
            var data = new BLL_VIEW_TUP_KIMLIK_KARTI().GetAll(a =>
            seriNoListesi.Contains(a.SERI_NO) &&
            (aktiflik == -1 ? true : a.TUP_AKTIFLIK == aktiflik)
            ).ToList();
            return data;
        }

        public List<ZEN_VW_001_01_TUP_KIMLIK_KARTI> M120MusteridekiTupler(int cariID, string aranan)
        {
            // cariID has no -1 shortcut here, HAREKET_DURUM_ID must be 8 or 9, and only rows with
            // TUP_AKTIFLIK equal to Enum.Aktiflik.AKTIF are returned, whatever aranan is.
            var data = GetAll(a => a.SON_DURUM_MUSTERI_ID == cariID && (a.HAREKET_DURUM_ID == 8 || a.HAREKET_DURUM_ID == 9) &&
                  (aranan == string.Empty ? true : a.TUP_STOK_ADI.ToLower().Contains(aranan.ToLower()) ||
                   a.EK_BARKOD == aranan || a.SERI_NO == aranan || a.SERI_NO_TORSARO == aranan || a.SERI_NO_URETICI == aranan) && a.TUP_AKTIFLIK == (short)Enum.Aktiflik.AKTIF
             ).ToList();
            return data;
        }
    }
    /// <summary>
    /// Result row of MusteridekiTupler: one last customer with the number of owner-account tubes
    /// recorded there.
    /// </summary>
    public class MUSTERI_TUP_DURUM
    {
        public int? CARI_ID { get; set; }
        public string CARI_UNVAN { get; set; }
        /// <summary>
        /// Size of the group, so it is at least 1 for any entry produced.
        /// </summary>
        public int TOPLAM_TUP_SAYISI { get; set; }
    }
}
