/*
 * Queries the VW_001_01_CLCARD view. Three search methods use the inherited GetAll, match
 * DEFINITION_ case-insensitively, drop rows whose ACTIVE is not 0 or whose CARDTYPE is 22, and cap
 * results at 100. M120Giris instead runs raw SQL against a per-firm, per-period view, using column
 * names read from the settings entity, and it stores the setting name in the static
 * BaseRepository.m120settingName. M120SifremiUnuttum reads that static name and
 * BaseRepository.m120Ayarlari, so it relies on shared static state, and it calls M120Giris to find
 * the e-mail address it sends to.
 */
using System.Linq;
using MELVEREX;
using MELVEREX.Model;
using System.Collections.Generic;
using MELVEREX.Entities;
using System.Data.Entity;
using System.Data.SqlClient;

namespace OBREVIK.View
{
    public class BLL_VW_CLCARD : BllBaseAbstract<VW_001_01_CLCARD>
    {
        /// <summary>
        /// Returns up to 100 rows whose CYPHCODE differs from personelSpecode. An empty aranan
        /// matches every DEFINITION_ through the self-comparison branch.
        /// </summary>
        public List<VW_001_01_CLCARD> AtanmayanCariler(string aranan, string personelSpecode)
        {
            var cariler = new BLL_VW_CLCARD().GetAll(a =>
                    (aranan == string.Empty ? a.DEFINITION_ == a.DEFINITION_ : a.DEFINITION_.ToLower().Contains(aranan.ToLower()))
                    && a.CYPHCODE != personelSpecode && a.ACTIVE == 0 && a.CARDTYPE != 22).Take(100).ToList();
            return cariler;
        }

        /// <summary>
        /// Uses the same text and status filters, but keeps rows whose CYPHCODE equals
        /// personelSpecode or is empty, so cards with no code come back alongside that code's own.
        /// </summary>
        public List<VW_001_01_CLCARD> KullaniciCarileri(string aranan, string personelSpecode)
        {
            var cariler = new BLL_VW_CLCARD().GetAll(a =>
                    (aranan == string.Empty ? a.DEFINITION_ == a.DEFINITION_ : a.DEFINITION_.ToLower().Contains(aranan.ToLower()))
                    && (a.CYPHCODE == personelSpecode || a.CYPHCODE == "") && a.ACTIVE == 0 && a.CARDTYPE != 22).Take(100).ToList();
            return cariler;
        }

        /// <summary>
        /// A type of -1 turns the CARDTYPE filter off. A type of 22 returns nothing, because
        /// CARDTYPE 22 is excluded in every case.
        /// </summary>
        public List<VW_001_01_CLCARD> CariAra(string aranan, short type)
        {
            var cariler = new BLL_VW_CLCARD().GetAll(a =>
                    (aranan == string.Empty ? a.DEFINITION_ == a.DEFINITION_ : a.DEFINITION_.ToLower().Contains(aranan.ToLower()))
                    && (type == -1 ? true : a.CARDTYPE == type) && a.ACTIVE == 0 && a.CARDTYPE != 22).Take(100).ToList();
            return cariler;
        }

        /// <summary>
        /// Returns the first matching card, or null when either configured column name is null or
        /// empty, or when no row matches. Without telefonNo it matches the username and password
        /// columns. With telefonNo it matches TELNRS2 containing the number together with the
        /// password column. Rows whose matched columns hold empty strings never match.
        /// </summary>
        public VW_001_01_CLCARD M120Giris(string kullaniciAdi, string sifre, string settingName, string telefonNo = "")
        {
            var db = new A_MODEL(BaseRepository.conStr);
            AyarEntityM120 ayarlar = new AyarEntityM120();
            BLL_MMX_M120_SETTING xSetting = new BLL_MMX_M120_SETTING();
            // Writing the static name here is what later calls such as M120SifremiUnuttum read
            // back.
            BaseRepository.m120settingName = settingName;
            ayarlar = xSetting.GetAyarEntity(BaseRepository.m120settingName);
            VW_001_01_CLCARD r = null;
            if ((ayarlar.kullanici.kullaniciAdiAlani ?? "") != "")
            {
                if ((ayarlar.kullanici.sifreAlani ?? "") != "")
                {
                    string sorgu1 = "";
                    string str1 = ayarlar.kullanici.kullaniciAdiAlani;
                    string str2 = ayarlar.kullanici.sifreAlani;
                    var parametreler = new List<object>();
                    if (string.IsNullOrEmpty(telefonNo))
                    {
                        sorgu1 += str1 + " = @kullaniciAdi and " + str2 + " = @sifre and " + str1 + " != '' and " + str2 + " != ''";
                        // Values are passed as SqlParameter objects, with null turned into an
                        // empty string; only the column names are joined into the SQL text.
                        parametreler.Add(new SqlParameter("@kullaniciAdi", kullaniciAdi ?? ""));
                        parametreler.Add(new SqlParameter("@sifre", sifre ?? ""));
                    }
                    else
                    {
                        sorgu1 += " TELNRS2 LIKE '%' + @telefonNo + '%' and " + str2 + " = @sifre and " + str2 + " != ''";
                        parametreler.Add(new SqlParameter("@telefonNo", telefonNo));
                        parametreler.Add(new SqlParameter("@sifre", sifre ?? ""));
                    }
                    // The view name is built from the firm and period settings; for example,
                    // FirmaNo "001" and DonemNo "01" give VW_001_01_CLCARD.
                    var sonuclar = db.Database.SqlQuery<VW_001_01_CLCARD>("select * from VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_CLCARD where " + sorgu1, parametreler.ToArray()).ToList();
                    if (sonuclar.Count > 0)
                    {
                        r = sonuclar[0];
                    }
                }
            }
            return r;
        }

        /// <summary>
        /// Reads the sifreAlani column value for kullaniciAdi using the static column settings. It
        /// then calls M120Giris with that value under the stored setting name to get EMAILADDR, and
        /// mails the value there. Nothing is sent when no row matches.
        /// </summary>
        public void M120SifremiUnuttum(string kullaniciAdi)
        {
            var db = new A_MODEL(BaseRepository.conStr);
            var kullaniciAlani = BaseRepository.m120Ayarlari.kullanici.kullaniciAdiAlani;
            var sifreAlani = BaseRepository.m120Ayarlari.kullanici.sifreAlani;
            var settingName = BaseRepository.m120settingName;
            string sorgu1 = "", sorgu2 = "";
            sorgu1 = kullaniciAlani + " = @kullaniciAdi and " + kullaniciAlani + " != ''";
            var sonuclar = db.Database.SqlQuery<string>("select " + sifreAlani + " from VW_" + BaseRepository.firmaConfig.FirmaNo + "_" + BaseRepository.firmaConfig.DonemNo + "_CLCARD where " + sorgu1, new SqlParameter("@kullaniciAdi", kullaniciAdi ?? "")).ToList();
            if (sonuclar.Count > 0)
            {
                sorgu2 = sonuclar.FirstOrDefault();
                // M120Giris reloads the settings and writes the same setting name back to
                // BaseRepository.m120settingName.
                Ortak.MailGonder(M120Giris(kullaniciAdi, sorgu2, settingName).EMAILADDR, "B2b giriş şifreniz", "B2b giriş şifreniz : " + sorgu2);
            }
        }

        /// <summary>
        /// When no LOGICALREF matches, it returns a new card with default fields instead of null.
        /// </summary>
        public VW_001_01_CLCARD CariGetirID(int cariID)
        {
            VW_001_01_CLCARD cari = new VW_001_01_CLCARD();
            cari = GetAll(a => a.LOGICALREF == cariID).FirstOrDefault() ?? cari;
            return cari;
        }
    }
}
