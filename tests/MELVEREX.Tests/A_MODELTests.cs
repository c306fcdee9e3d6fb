/*
 * Checks that the firm model writes an order slip into the firm and period table and reads it back
 * both by LINQ and by raw SQL. It also checks that system settings are parsed from the JSON in the
 * settings table, with missing fields left at their defaults. The constructor resets the shared
 * static BaseRepository before each test.
 */
using System;
using System.Linq;
using MELVEREX;
using MELVEREX.Model;
using OBVOTIX.Entities;
using Xunit;

namespace MELVEREX.Tests
{
    // One class: A_MODEL builds its table names once per process from BaseRepository.firmaConfig (firm 001, period 01 here),
    // and the tests share the static BaseRepository, so they run one after another.
    public class A_MODELTests
    {
        public A_MODELTests()
        {
            // The second test expects sistemAyarlari to reflect the setting row it writes, so
            // resetting it to null here must lead to a fresh load when it is next read.
            BaseRepository.firmaConfig = new FirmaConfig.Parametre { FirmaNo = "001", DonemNo = "01" };
            BaseRepository.conStr = string.Empty;
            BaseRepository.sistemAyarlari = null;
        }

        [Fact]
        public void SiparisFisi_FirmaDonemTablosunaYazilir_LinqVeHamSqlIleOkunur()
        {
            var yeniFis = new LG_001_01_ORFICHE { FICHENO = "SIP000501", TRCODE = 1, CLIENTREF = 12, NETTOTAL = 118.5, DATE_ = new DateTime(2024, 3, 1) };
            using (var db = new A_MODEL(BaseRepository.conStr))
            {
                db.LG_001_01_ORFICHE.Add(yeniFis);
                db.SaveChanges();
            }
            // LOGICALREF is assigned by the database on save and copied back into the entity.
            Assert.True(yeniFis.LOGICALREF > 0);

            using (var db = new A_MODEL(BaseRepository.conStr))
            {
                var fis = db.LG_001_01_ORFICHE.Single(f => f.FICHENO == "SIP000501");
                Assert.Equal(yeniFis.LOGICALREF, fis.LOGICALREF);
                Assert.Equal(118.5, fis.NETTOTAL);

                // The raw query names the table literally, so it checks that the entity is mapped
                // to LG_001_01_ORFICHE and not to some other table.
                var hamSql = db.Database.SqlQuery<int>("SELECT LOGICALREF FROM LG_001_01_ORFICHE WHERE FICHENO = 'SIP000501'").ToList();
                Assert.Equal(new[] { yeniFis.LOGICALREF }, hamSql);
            }
            // Although the constructor set conStr to empty, after use it holds the test database's
            // connection string.
            Assert.Contains("MelverexTest", BaseRepository.conStr);
        }

        [Fact]
        public void SistemAyarlari_AyarTablosundakiJsondanOkunur_EksikAlanlarVarsayilanKalir()
        {
            using (var db = new A_MODEL(BaseRepository.conStr))
            {
                // All existing setting rows are removed first, so only the JSON added here can be
                // read.
                db.MMX_001_SETTING.RemoveRange(db.MMX_001_SETTING.ToList());
                db.MMX_001_SETTING.Add(new MMX_001_SETTING { AYAR_JSON = "{\"LOGO_MODEL\":2,\"PESIN_SATIS_CARISI\":7,\"REST_SERVIS_AYARLARI\":{\"CLIENT_ID\":\"m320\",\"CLIENT_SECRET\":\"gizli\"}}" });
                db.SaveChanges();
            }

            var ayarlar = BaseRepository.sistemAyarlari;

            Assert.Equal(2, ayarlar.LOGO_MODEL);
            Assert.Equal(7, ayarlar.PESIN_SATIS_CARISI);
            // EFEKTIF_SATIS is absent from the JSON, so the expected 4 is the default value.
            Assert.Equal(4, ayarlar.EFEKTIF_SATIS);
            // clientId is taken from the nested REST_SERVIS_AYARLARI.CLIENT_ID.
            Assert.Equal("m320", BaseRepository.clientId);
        }
    }
}
