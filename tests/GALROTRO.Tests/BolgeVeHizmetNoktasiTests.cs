/*
 * Tests region trees and the opening state of service points through the GALROTRO business
 * classes, against the shared in-memory database. Bolge adds an active TBL_BOLGE under an optional
 * parent and returns it with the ID that Add set, so calls can chain into a tree. The first test
 * checks listing up and down a three-level tree. The second combines per-customer settings,
 * opening hours and VW_CARIKART_HIZMET_NOKTASI rows to check which points count as open right now.
 */
using System;
using System.Linq;
using GALROTRO.Business;
using GALROTRO.View;
using OBVOTIX.Model;
using Xunit;

namespace GALROTRO.Tests
{
    public class BolgeVeHizmetNoktasiTests
    {
        private static TBL_BOLGE Bolge(string baslik, int? parentID)
        {
            var bolge = new TBL_BOLGE { BASLIK = baslik, PARENT_ID = parentID, AKTIF = true };
            new BLL_BOLGE().Add(bolge);
            return bolge;
        }

        [Fact]
        public void BolgeAgaciYukariVeAsagiKurulur()
        {
            var ulke = Bolge("Türkiye", null);
            var il = Bolge("İstanbul", ulke.ID);
            var ilce = Bolge("Kadıköy", il.ID);
            Bolge("Ankara", ulke.ID);

            // The expected list runs from the root down and ends with the starting region itself.
            var yukari = new BLL_BOLGE().UstBolgelerleBirlikteBolgeListesiOlustur(ilce.ID, true);
            Assert.Equal(new[] { "Türkiye", "İstanbul", "Kadıköy" }, yukari.Select(a => a.BASLIK));

            // Türkiye is left out of the expected list, and İstanbul's child Kadıköy comes before
            // İstanbul's sibling Ankara, so the walk is depth first.
            var asagi = new BLL_BOLGE().AltBolgelerleBirlikteBolgeListesiOlustur(ulke.ID, false);
            Assert.Equal(new[] { "İstanbul", "Kadıköy", "Ankara" }, asagi.Select(a => a.BASLIK));
        }

        [Fact]
        public void HizmetNoktalariAnlikSaateGoreAcikGelir()
        {
            var il = Bolge("İzmir", null);
            var ilce = Bolge("Karşıyaka", il.ID);
            // DayOfWeek counts Sunday as 0, and this maps it to 7, so days run from 1 (Monday) to
            // 7 (Sunday); for example, Wednesday stays 3.
            int gun = (int)DateTime.Now.DayOfWeek == 0 ? 7 : (int)DateTime.Now.DayOfWeek;
            var saatler = new BLL_CARIKART_CALISMA_SAATLERI();
            var parametre = new BLL_CARIKART_PARAMETRE();
            // 501: full-time hours open all day; 502: today's hours already over; 503: no fixed hours, open by its status
            parametre.Add(new TBL_CARIKART_PARAMETRE { CARI_ID = 501, AYAR_JSON = "{\"CalismaTipi\":1}" });
            parametre.Add(new TBL_CARIKART_PARAMETRE { CARI_ID = 502, AYAR_JSON = "{\"CalismaTipi\":1}" });
            parametre.Add(new TBL_CARIKART_PARAMETRE { CARI_ID = 503, AYAR_JSON = "{\"CalismaTipi\":2}" });
            saatler.Add(new TBL_CARIKART_CALISMA_SAATLERI { CARI_ID = 501, GUN_ID = gun, ACILIS_SAATI = TimeSpan.Zero, KAPANIS_SAATI = new TimeSpan(23, 59, 59), AKTIF = 1 });
            saatler.Add(new TBL_CARIKART_CALISMA_SAATLERI { CARI_ID = 502, GUN_ID = gun, ACILIS_SAATI = TimeSpan.Zero, KAPANIS_SAATI = TimeSpan.Zero, AKTIF = 1 });
            // Point 1 sits in the parent region İzmir, not in Karşıyaka, and point 4 has package
            // 9; the expected result keeps point 1 and drops point 4.
            Gorunum.Ekle(
                new VW_CARIKART_HIZMET_NOKTASI { ID = 1, CARI_KART_ID = 501, UNVAN = "Acık Büfe", YER_ID = il.ID, UYGULAMA_PAKET_ID = 2, DURUM = false },
                new VW_CARIKART_HIZMET_NOKTASI { ID = 2, CARI_KART_ID = 502, UNVAN = "Kapalı Lokanta", YER_ID = ilce.ID, UYGULAMA_PAKET_ID = 2, DURUM = true },
                new VW_CARIKART_HIZMET_NOKTASI { ID = 3, CARI_KART_ID = 503, UNVAN = "Sahil Kafe", YER_ID = ilce.ID, UYGULAMA_PAKET_ID = 1, DURUM = true },
                new VW_CARIKART_HIZMET_NOKTASI { ID = 4, CARI_KART_ID = 504, UNVAN = "Başka Paket", YER_ID = ilce.ID, UYGULAMA_PAKET_ID = 9, DURUM = true });
            var bll = new BLL_VIEW_CARIKART_HIZMET_NOKTASI();

            var acik = bll.GetirBolgeID(ilce.ID, 10);

            // 501 is expected to be open by its all-day hours even though its DURUM is false, 502
            // is dropped even though its DURUM is true, and 504 is dropped by its package.
            Assert.Equal(new[] { 501, 503 }, acik.Select(a => a.CARI_KART_ID.Value).OrderBy(a => a));
            Assert.True(bll.FirmaAcikKontrol(501));
            Assert.False(bll.FirmaAcikKontrol(502));
            Assert.True(bll.FirmaAcikKontrol(503));
        }
    }
}
