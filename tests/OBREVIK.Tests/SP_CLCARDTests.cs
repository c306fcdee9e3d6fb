using MELVEREX;
using OBREVIK.SP;
using OBREVIK.SP.Parametre;
using OBVOTIX.Entities;
using Xunit;

namespace OBREVIK.Tests
{
    /// <summary>
    /// Saklı yordamlar müşterinin veritabanındadır; program, adındaki "#" yerine firma ve dönemi koyarak çağırır.
    /// Yerine geçen SQL Server'da yordam olmadığından, SQL Server'ın verdiği "bulunamadı" hatası çağrılan adı gösterir.
    /// </summary>
    public class SP_CLCARDTests
    {
        [Fact]
        public void CariListesi_firma_ve_donemin_yordamini_cagirir()
        {
            BaseRepository.firmaConfig = new FirmaConfig.Parametre { FirmaNo = "001", DonemNo = "01" };

            // No such procedure exists, so the call must throw.
            var hata = Record.Exception(() => new BLL_SP_CLCARD().CariListesi(new CLCARD.Parametre { PRM_SEARCH = "akman" }));

            Assert.NotNull(hata);
            // "#" has been replaced by 001_01, and SQL Server quotes the missing name in its
            // message.
            Assert.Contains("'SP_001_01_LG_CLCARD'", hata.GetBaseException().Message);
        }
    }
}
