/*
 * Checks that KatalogaUrunEkleSil acts as a toggle. Adding product 102 to catalog V makes it
 * appear in the list, and calling it again removes it.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace PL_WEB_API.Tests
{
    [Collection("site")]
    public class MalzemeTests
    {
        private readonly Site site;
        public MalzemeTests(Site site) { this.site = site; }

        /// <summary>
        /// Returns the sorted LOGICALREFs of a catalog's products, and fails the test if Sonuc is
        /// not 1.
        /// </summary>
        private int[] Katalog(string token, string tur)
        {
            var sonuc = site.Post("M120Malzeme/KatalogUrunleriGetir", token, 1, "katalogTur", tur).Item2;
            Assert.Equal(1, (int)sonuc["Sonuc"]);
            return sonuc["SonucJSON"].Select(u => (int)u["LOGICALREF"]).OrderBy(i => i).ToArray();
        }

        [Fact]
        public void KatalogaEklenenMalzemeListelenirTekrarindaCikar()
        {
            string token = site.UserToken();
            // Catalog V starts with only product 101.
            Assert.Equal(new[] { 101 }, Katalog(token, "V"));

            Assert.Equal(1, (int)site.Post("M120Malzeme/KatalogaUrunEkleSil", token, 1, "katalogTur", "V", "urunID", "102").Item2["Sonuc"]);
            Assert.Equal(new[] { 101, 102 }, Katalog(token, "V"));

            // The same call on a product already in the catalog removes it; the result of this
            // call is not checked.
            site.Post("M120Malzeme/KatalogaUrunEkleSil", token, 1, "katalogTur", "V", "urunID", "102");
            Assert.Equal(new[] { 101 }, Katalog(token, "V"));
        }
    }
}
