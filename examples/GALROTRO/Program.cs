/*
 * Runs GALROTRO's business classes end to end and prints what each step reads back: a customer
 * card with its licence, a sales process whose action is moved to a new stage, a chain of three
 * regions and one logged phone call. Each step reads IDs that an earlier step set on its objects,
 * so the calls must run in this order. The lookups use Single, so any step that leaves no matching
 * row, or more than one, stops the run with an exception; otherwise Main returns 0.
 */
using System;
using System.Linq;
using GALROTRO.Business;
using OBVOTIX.Model;

namespace GALROTRO.Example
{
    /// <summary>
    /// Opens a customer with its licence, moves a sales action through two process stages, builds a region tree
    /// and logs a phone call, all through GALROTRO's BLL classes; prints what it reads back.
    /// </summary>
    public static class Program
    {
        public static int Main()
        {
            var bitis = DateTime.Today.AddYears(1);
            TBL_CARIKART cari = new BLL_CARIKART().CariKartEkleGuncelle(null, "LK-2024-001", 2, 3, bitis, "4567890123", "Örnek Market Ltd.", 1, 1);
            // Single throws unless the new card has exactly one licence row.
            TBL_LISANS lisans = new BLL_LISANS().GetAll(a => a.CARIKART_ID == cari.ID).Single();
            Console.WriteLine("Cari {0} '{1}' (kullanıcı {2}), lisans {3}: {4} kullanıcı, bitiş {5:yyyy-MM-dd}",
                cari.ID, cari.UNVAN, cari.KULLANICI_ADI, lisans.ID, lisans.KULLANICI_SAYISI, lisans.LISANS_BITIS);

            var surec = new TBL_SUREC { ADI = "Satış", AKTIF = 1 };
            // surec.ID is read below, after this call, for the action and for its stage.
            new BLL_SUREC().SurecEkleGuncelle(surec);
            var bllAksiyon = new BLL_AKSIYON();
            int aksiyonID = bllAksiyon.AksiyonEkleGuncelle(new TBL_AKSIYON { ACIKLAMA = "Örnek Market demo kurulumu", PERSONEL_ID = 1 }, surec.ID);
            var teklifAsamasi = new TBL_SUREC_ASAMA { SUREC_ID = surec.ID, ADI = "Teklif verildi", SIRA = 0, AKTIF = 1 };
            new BLL_SUREC_ASAMA().SurecAsamaEkleGuncelle(teklifAsamasi);
            bllAksiyon.AksiyonSurecAsamaDegistir(aksiyonID, teklifAsamasi.ID, 0, 0, 1);
            var aksiyon = bllAksiyon.GetAll(a => a.ID == aksiyonID).Single();
            var asama = new BLL_SUREC_ASAMA().GetAll(a => a.ID == aksiyon.SUREC_ASAMA_ID).Single();
            Console.WriteLine("Aksiyon {0} '{1}': aşama '{2}' (sıra {3})", aksiyon.ID, aksiyon.ACIKLAMA, asama.ADI, asama.SIRA);
            foreach (var hareket in new BLL_AKSIYON_HAREKET().GetAll(a => a.AKSIYON_ID == aksiyonID))
                Console.WriteLine("  hareket {0}: {1}", hareket.ID, hareket.ACIKLAMA);

            var ulke = new TBL_BOLGE { BASLIK = "Türkiye", AKTIF = true };
            // Each region is added before the next one takes its ID as PARENT_ID, which builds the
            // chain Türkiye > İstanbul > Kadıköy.
            new BLL_BOLGE().Add(ulke);
            var il = new TBL_BOLGE { BASLIK = "İstanbul", PARENT_ID = ulke.ID, AKTIF = true };
            new BLL_BOLGE().Add(il);
            var ilce = new TBL_BOLGE { BASLIK = "Kadıköy", PARENT_ID = il.ID, AKTIF = true };
            new BLL_BOLGE().Add(ilce);
            // The list built from Kadıköy is printed with its titles joined by " > ". The list
            // built from Türkiye, with false as the second argument, is printed comma-separated.
            var ustBolgeler = new BLL_BOLGE().UstBolgelerleBirlikteBolgeListesiOlustur(ilce.ID, true);
            Console.WriteLine("Bölge yolu: " + string.Join(" > ", ustBolgeler.Select(b => b.BASLIK)));
            var altBolgeler = new BLL_BOLGE().AltBolgelerleBirlikteBolgeListesiOlustur(ulke.ID, false);
            Console.WriteLine("Türkiye altındaki bölgeler: " + string.Join(", ", altBolgeler.Select(b => b.BASLIK)));

            var bllCagri = new BLL_CAGRI();
            bllCagri.AramaEkle("05321112233", "2163334455", "hat-1");
            bllCagri.AramaBitir("05321112233", "2163334455", 42, "hat-1");
            var cagri = bllCagri.GetAll(a => a.DEVICE_ID == "hat-1").Single();
            Console.WriteLine("Çağrı {0}: {1} -> {2}, {3} sn, durum {4}", cagri.ID, cagri.ARAYAN, cagri.ARANAN, cagri.SURE, cagri.DURUM);
            return 0;
        }
    }
}
