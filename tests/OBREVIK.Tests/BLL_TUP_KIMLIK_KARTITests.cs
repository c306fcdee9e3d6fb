using System.Linq;
using MELVEREX;
using MELVEREX.Model;
using OBREVIK.VELVETRA;
using OBVOTIX.Entities;
using Xunit;

namespace OBREVIK.Tests
{
    /// <summary>Tüpü etkinleştirme: aynı seri numarasıyla etkin bir tüp varsa ikincisi etkinleşmez.</summary>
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
            Assert.NotEqual(ikinci.ID, baska.ID);

            Assert.Equal(2, bll.TupAktifYap(ikinci.ID));
            Assert.Equal(1, bll.TupAktifYap(baska.ID));

            var kayitlar = new BLL_TUP_KIMLIK_KARTI().GetAll(a => a.ID == ikinci.ID || a.ID == baska.ID).ToDictionary(a => a.ID, a => a.AKTIF);
            Assert.Equal(0, kayitlar[ikinci.ID]);
            Assert.Equal(1, kayitlar[baska.ID]);
        }
    }
}
