/*
 * Adds a customer card, an application with one package, and two licences for that customer and
 * package through one Entity Framework context, then reads the licences back through a new
 * context. The read joins each licence to its customer and its package, keeps only customers coded
 * 120.01.001 and sorts by end date, so the one-month licence prints before the one-year licence.
 * Main returns 0 only when exactly two licences come back.
 */
using System;
using System.Linq;

namespace ELMETO.Example
{
    /// <summary>Adds a customer, an application package and two licences, then prints the licences read back.</summary>
    public static class Program
    {
        public static int Main()
        {
            using (var db = new MelridexLisansEntities())
            {
                var cari = db.Tbl_CariKart.Add(new Tbl_CariKart { Kod = "120.01.001", Unvan = "Örnek Market Ltd." });
                var uygulama = db.Tbl_Uygulama.Add(new Tbl_Uygulama { Adi = "Perakende" });
                // The application is saved here so that it has its ID before the package refers to
                // it through UygulamaID. The next save does the same for the package before the
                // licences use it.
                db.SaveChanges();
                var paket = db.Tbl_UygulamaPaket.Add(new Tbl_UygulamaPaket { UygulamaID = uygulama.ID, PaketAdi = "Standart" });
                db.SaveChanges();
                var bugun = DateTime.Today;
                db.Tbl_Lisans.Add(new Tbl_Lisans { CariID = cari.ID, UygulamaPaketID = paket.ID, BaslangicTarihi = bugun, BitisTarihi = bugun.AddYears(1), KullaniciSayisi = 3, LisansTuru = 1 });
                db.Tbl_Lisans.Add(new Tbl_Lisans { CariID = cari.ID, UygulamaPaketID = paket.ID, BaslangicTarihi = bugun, BitisTarihi = bugun.AddMonths(1), KullaniciSayisi = 1, LisansTuru = 2 });
                db.SaveChanges();
            }
            using (var db = new MelridexLisansEntities())
            {
                var lisanslar = (from l in db.Tbl_Lisans
                                 join c in db.Tbl_CariKart on l.CariID equals c.ID
                                 join p in db.Tbl_UygulamaPaket on l.UygulamaPaketID equals p.ID
                                 where c.Kod == "120.01.001"
                                 orderby l.BitisTarihi
                                 select new { l.ID, c.Unvan, p.PaketAdi, l.BaslangicTarihi, l.BitisTarihi, l.KullaniciSayisi }).ToList();
                Console.WriteLine("Licences read back: " + lisanslar.Count);
                foreach (var l in lisanslar)
                    Console.WriteLine($"#{l.ID} {l.Unvan} / {l.PaketAdi}: {l.BaslangicTarihi:yyyy-MM-dd} .. {l.BitisTarihi:yyyy-MM-dd}, {l.KullaniciSayisi} user(s)");
                return lisanslar.Count == 2 ? 0 : 1;
            }
        }
    }
}
