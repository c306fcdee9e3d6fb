/*
 * Exercises create, read, update and delete of Tbl_Lisans rows through MelridexLisansEntities,
 * each step in its own context so every read goes back to the store rather than to entities a
 * context already tracks. Lisanslari is the one read path: it joins licences to their Tbl_CariKart
 * and orders them by BaslangicTarihi, so the test can refer to rows by position.
 */
using System;
using System.Linq;
using Xunit;

namespace ELMETO.Tests
{
    public class LisansTests
    {
        static Tbl_Lisans[] Lisanslari(int cariId)
        {
            // ToArray runs inside the using block, so the query executes before the context is
            // disposed.
            using (var db = new MelridexLisansEntities())
                return (from l in db.Tbl_Lisans
                        join c in db.Tbl_CariKart on l.CariID equals c.ID
                        where c.ID == cariId
                        orderby l.BaslangicTarihi
                        select l).ToArray();
        }

        [Fact]
        public void Musterinin_lisanslari_eklenir_okunur_degisir_silinir()
        {
            int cariId, paketId;
            using (var db = new MelridexLisansEntities())
            {
                var cari = db.Tbl_CariKart.Add(new Tbl_CariKart { Kod = "TEST-001", Unvan = "Deneme Ltd." });
                var paket = db.Tbl_UygulamaPaket.Add(new Tbl_UygulamaPaket { PaketAdi = "Kurumsal" });
                // This first save fills in cari.ID and paket.ID, which the licences below need
                // before they can be added.
                db.SaveChanges();
                cariId = cari.ID; paketId = paket.ID;
                db.Tbl_Lisans.Add(new Tbl_Lisans { CariID = cariId, UygulamaPaketID = paketId, BaslangicTarihi = new DateTime(2025, 1, 1), BitisTarihi = new DateTime(2025, 12, 31), KullaniciSayisi = 5 });
                db.Tbl_Lisans.Add(new Tbl_Lisans { CariID = cariId, UygulamaPaketID = paketId, BaslangicTarihi = new DateTime(2025, 6, 1), BitisTarihi = new DateTime(2025, 6, 30), KullaniciSayisi = 1 });
                db.SaveChanges();
            }

            var okunan = Lisanslari(cariId);
            // Rows come back ordered by BaslangicTarihi: 2025-01-01 gives 5 users, then 2025-06-01
            // gives 1.
            Assert.Equal(new int?[] { 5, 1 }, okunan.Select(l => l.KullaniciSayisi).ToArray());
            Assert.All(okunan, l => Assert.Equal(paketId, l.UygulamaPaketID));
            Assert.NotEqual(okunan[0].ID, okunan[1].ID);

            using (var db = new MelridexLisansEntities())
            {
                db.Tbl_Lisans.Find(okunan[1].ID).BitisTarihi = new DateTime(2026, 6, 30);
                // SaveChanges returns the number of rows written; only the one changed BitisTarihi
                // should count.
                Assert.Equal(1, db.SaveChanges());
            }
            Assert.Equal(new DateTime?[] { new DateTime(2025, 12, 31), new DateTime(2026, 6, 30) }, Lisanslari(cariId).Select(l => l.BitisTarihi).ToArray());

            using (var db = new MelridexLisansEntities())
            {
                db.Tbl_Lisans.Remove(db.Tbl_Lisans.Find(okunan[0].ID));
                Assert.Equal(1, db.SaveChanges());
            }
            var kalan = Lisanslari(cariId);
            // After okunan[0] is removed, exactly the June licence must remain.
            Assert.Equal(okunan[1].ID, Assert.Single(kalan).ID);
        }
    }
}
