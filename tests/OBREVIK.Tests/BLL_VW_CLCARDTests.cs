/*
 * Checks the customer search against four cards seeded once by the class fixture. Three are of
 * card type 3, one of them inactive, and one is of type 22. Both tests read the same rows, so
 * neither may write.
 */
using System.Linq;
using MELVEREX;
using MELVEREX.Model;
using OBREVIK.View;
using OBVOTIX.Entities;
using Xunit;

namespace OBREVIK.Tests
{
    /// <summary>Cari arama ekranının kullandığı BLL_VW_CLCARD.CariAra, SQL Server yerine geçen bellek içi veritabanında.</summary>
    public class BLL_VW_CLCARDTests : IClassFixture<BLL_VW_CLCARDTests.Cariler>
    {
        public class Cariler
        {
            public Cariler()
            {
                // Program (PL_WINFORMS / PL_WEB_API) firma ve dönemi lisanstan doldurur; tablo adları bunlardan kurulur.
                BaseRepository.firmaConfig = new FirmaConfig.Parametre { FirmaNo = "001", DonemNo = "01" };
                // cari kartlar tabloya yazılır (BLL_CLCARD); arama onları VW_001_01_CLCARD görünümünden okur
                var bll = new BLL_CLCARD();
                // Here ACTIVE 0 means active and ACTIVE 1 means passive, as the search results
                // below show.
                bll.Add(new LG_001_CLCARD { DEFINITION_ = "AKMAN GIDA LTD", CARDTYPE = 3, ACTIVE = 0 });
                bll.Add(new LG_001_CLCARD { DEFINITION_ = "BEYAZ TICARET", CARDTYPE = 3, ACTIVE = 0 });
                bll.Add(new LG_001_CLCARD { DEFINITION_ = "AKMAN ESKI SUBE", CARDTYPE = 3, ACTIVE = 1 });
                bll.Add(new LG_001_CLCARD { DEFINITION_ = "AKMAN PERSONEL", CARDTYPE = 22, ACTIVE = 0 });
            }
        }

        [Fact]
        public void CariAra_ismi_icerenleri_buyuk_kucuk_harf_gozetmeden_bulur_pasif_ve_22_tipini_atlar()
        {
            // Lower-case "akman" matches three upper-case names, but only the active type-3 card
            // is returned.
            var sonuc = new BLL_VW_CLCARD().CariAra("akman", -1);

            Assert.Equal(new[] { "AKMAN GIDA LTD" }, sonuc.Select(c => c.DEFINITION_).ToArray());
        }

        [Fact]
        public void CariAra_bos_aramada_butun_etkin_carileri_dondurur()
        {
            // Empty search text applies no name filter, which leaves the two active type-3 cards.
            var sonuc = new BLL_VW_CLCARD().CariAra(string.Empty, -1);

            Assert.Equal(new[] { "AKMAN GIDA LTD", "BEYAZ TICARET" }, sonuc.Select(c => c.DEFINITION_).OrderBy(x => x).ToArray());
        }
    }
}
