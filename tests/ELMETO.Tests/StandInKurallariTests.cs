using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

namespace ELMETO.Tests
{
    /// <summary>The rules of the SQL Server stand-in that the program's raw SQL and LINQ rest on.</summary>
    public class StandInKurallariTests
    {
        [Fact]
        public void Ham_sql_parametrelerle_ekler_okur_gunceller_siler()
        {
            using (var db = new MelridexLisansEntities())
            {
                var eklenen = db.Database.ExecuteSqlCommand("INSERT INTO dbo.Tbl_CariKart (Kod, Unvan) VALUES (@kod, @unvan), ('SQL-2', 'İkinci')",
                    new SqlParameter("@kod", "SQL-1"), new SqlParameter("@unvan", "Birinci"));
                Assert.Equal(2, eklenen);
                Assert.Equal(1, db.Database.ExecuteSqlCommand("UPDATE Tbl_CariKart SET Unvan = Unvan + ' A.Ş.' WHERE Kod = @kod", new SqlParameter("kod", "sql-1")));
                var okunan = db.Database.SqlQuery<Tbl_CariKart>("SELECT TOP 5 c.* FROM Tbl_CariKart c WHERE c.Kod LIKE 'SQL-%' AND c.Unvan IS NOT NULL ORDER BY c.Kod DESC").ToList();
                Assert.Equal(new[] { "SQL-2", "SQL-1" }, okunan.Select(c => c.Kod).ToArray());
                Assert.Equal("Birinci A.Ş.", okunan[1].Unvan);
                Assert.True(okunan[0].ID > okunan[1].ID);
                Assert.Equal(2, db.Database.ExecuteSqlCommand("DELETE FROM Tbl_CariKart WHERE Kod IN ('SQL-1', 'SQL-2')"));
                Assert.Equal(0, db.Tbl_CariKart.Count(c => c.Kod.StartsWith("SQL-")));
            }
        }

        [Fact]
        public void Olmayan_saklı_yordam_sql_server_hatasiyla_durur()
        {
            using (var db = new MelridexLisansEntities())
            {
                var hata = Assert.ThrowsAny<DbException>(() => db.Database.SqlQuery<int>("SP_001_01_CLEKSTRE @PRM_CLIENTREF", new SqlParameter("@PRM_CLIENTREF", 7)).ToList());
                Assert.Equal("Could not find stored procedure 'SP_001_01_CLEKSTRE'.", hata.Message);
            }
        }

        [Fact]
        public void Linq_gruplama_ve_birlestirme_calisir()
        {
            using (var db = new MelridexLisansEntities())
            {
                var a = db.Tbl_CariKart.Add(new Tbl_CariKart { Kod = "GRP-A" });
                var b = db.Tbl_CariKart.Add(new Tbl_CariKart { Kod = "GRP-B" });
                db.SaveChanges();
                db.Tbl_Lisans.Add(new Tbl_Lisans { CariID = a.ID, KullaniciSayisi = 2 });
                db.Tbl_Lisans.Add(new Tbl_Lisans { CariID = a.ID, KullaniciSayisi = 3 });
                db.SaveChanges();
                var ozet = (from c in db.Tbl_CariKart
                            where c.Kod.StartsWith("GRP-")
                            join l in db.Tbl_Lisans on c.ID equals l.CariID into ls
                            from l in ls.DefaultIfEmpty()
                            group l by c.Kod into g
                            orderby g.Key
                            select new { g.Key, Adet = g.Count(x => x != null), Kullanici = g.Sum(x => x.KullaniciSayisi) }).ToList();
                Assert.Equal("GRP-A:2:5 GRP-B:0:", string.Join(" ", ozet.Select(o => o.Key + ":" + o.Adet + ":" + o.Kullanici)));
            }
        }
    }
}
