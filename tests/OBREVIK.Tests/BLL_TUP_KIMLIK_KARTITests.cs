/*
 * Checks tube card activation and checks that updating a card marks its sync row for re-sync
 * instead of deleting it. Both tests first set firm 001 and period 01 on the shared
 * BaseRepository, because the table names are built from them.
 */
using System.Linq;
using MELVEREX;
using MELVEREX.Model;
using OBREVIK.VELVETRA;
using OBVOTIX.Entities;
using Xunit;

namespace OBREVIK.Tests
{
    /// <summary>Tüpü etkinleştirme: aynı seri numarasıyla etkin bir tüp varsa ikincisi etkinleşmez; kart güncellenince cihazlara yeniden gider.</summary>
    public class BLL_TUP_KIMLIK_KARTITests
    {
        [Fact]
        public void TupAktifYap_ayni_seri_no_etkinse_reddeder_degilse_etkinlestirir()
        {
            BaseRepository.firmaConfig = new FirmaConfig.Parametre { FirmaNo = "001", DonemNo = "01" };
            var bll = new BLL_TUP_KIMLIK_KARTI();
            var etkin = new ZEN_TUP_KIMLIK_KARTI { SERI_NO = "TKK-100", AKTIF = 1 };
            var ikinci = new ZEN_TUP_KIMLIK_KARTI { SERI_NO = "TKK-100", AKTIF = 0 };
            var baska = new ZEN_TUP_KIMLIK_KARTI { SERI_NO = "TKK-200", AKTIF = 0 };
            Assert.True(bll.Add(etkin) && bll.Add(ikinci) && bll.Add(baska));
            // Add must assign distinct IDs, since the lookups below depend on them.
            Assert.NotEqual(ikinci.ID, baska.ID);

            // The second card shares serial TKK-100 with an already active card, so TupAktifYap
            // returns 2 and leaves it inactive. The card with a different serial gets 1 and
            // becomes active.
            Assert.Equal(2, bll.TupAktifYap(ikinci.ID));
            Assert.Equal(1, bll.TupAktifYap(baska.ID));

            var kayitlar = new BLL_TUP_KIMLIK_KARTI().GetAll(a => a.ID == ikinci.ID || a.ID == baska.ID).ToDictionary(a => a.ID, a => a.AKTIF);
            Assert.Equal(0, kayitlar[ikinci.ID]);
            Assert.Equal(1, kayitlar[baska.ID]);
        }

        [Fact]
        public void EkleGuncelle_kartin_esitleme_kaydini_silmez_yeniden_esitlenecek_diye_isaretler()
        {
            BaseRepository.firmaConfig = new FirmaConfig.Parametre { FirmaNo = "001", DonemNo = "01" };
            var kart = new ZEN_TUP_KIMLIK_KARTI { SERI_NO = "TKK-300", AKTIF = 1 };
            Assert.True(new BLL_TUP_KIMLIK_KARTI().Add(kart));
            // A sync row for this card, marked as already synced (IS_DB_SYNC true).
            new BLL_MMX_CLIENT_SYNC().Add(new MMX_CLIENT_SYNC { CLIENT_ID = 1, DEVICE_ID = "", IS_DB_SYNC = true, SOURCE_REF = kart.ID, SYNC_TYPE_ID = 10 });

            new BLL_TUP_KIMLIK_KARTI().EkleGuncelle(kart, false, true);

            // Exactly one sync row must remain for the card, and it must now have IS_DB_SYNC
            // false.
            Assert.False(Assert.Single(new BLL_MMX_CLIENT_SYNC().GetAll(a => a.SOURCE_REF == kart.ID)).IS_DB_SYNC);
        }
    }
}
