/*
 * Saves a customer card and a license for it through one context, then reads both back through a
 * second context opened with BaseRepository.conStr. The checks confirm the values survived the
 * round trip.
 */
using System;
using System.Linq;
using OBVOTIX;
using OBVOTIX.Model;
using Xunit;

namespace OBVOTIX.Tests
{
    public class JalmevexLisansEntitiesTests
    {
        [Fact]
        public void CariKartVeLisansiKaydedilipGeriOkunur()
        {
            var bitis = new DateTime(2027, 6, 30);
            int cariID;
            using (var db = new JalmevexLisansEntities())
            {
                var cari = new TBL_CARIKART { KOD = "C-0001", UNVAN = "Deneme Gıda Ltd.", EMAIL = "info@deneme.test", AKTIF = 1 };
                db.TBL_CARIKART.Add(cari);
                db.SaveChanges();
                // The ID is set by the database on the first SaveChanges. The license needs it as
                // CARIKART_ID, so the card has to be saved first.
                Assert.True(cari.ID > 0);
                cariID = cari.ID;

                db.TBL_LISANS.Add(new TBL_LISANS { CARIKART_ID = cariID, UYGULAMA_PAKET_ID = 2, KULLANICI_SAYISI = 5, LISANS_BITIS = bitis });
                db.SaveChanges();
            }

            // the other constructor builds its connection from the same setting (BaseRepository.conStrDoldur)
            using (var db = new JalmevexLisansEntities(BaseRepository.conStr))
            {
                var cari = db.TBL_CARIKART.Single(a => a.ID == cariID);
                Assert.Equal("Deneme Gıda Ltd.", cari.UNVAN);
                var lisans = db.TBL_LISANS.Single(a => a.CARIKART_ID == cariID);
                Assert.Equal(5, lisans.KULLANICI_SAYISI);
                // Comparing the whole DateTime checks that the end date comes back unchanged.
                Assert.Equal(bitis, lisans.LISANS_BITIS);
            }
        }
    }
}
