/*
 * Holds process-wide static settings that every layer reads, most of them loaded lazily on first
 * read and kept in a private field until a setter replaces them. conStr has to be set, directly or
 * through conStrDoldur, before the database-backed properties are read, because sistemAyarlari,
 * logoFirmaBilgileri and logoFirmaDonemBilgileri each open an A_MODEL with it. firmaConfig drives
 * the rest: its firm and period numbers select the L_CAPIFIRM and L_CAPIPERIOD rows and build the
 * _firmaDonem prefix. Assigning it drops the cached firm card, period and title so they reload for
 * the new firm.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using MELVEREX.Entities;
using MELVEREX.Model;
using Newtonsoft.Json;
using OBVOTIX.Entities;

namespace MELVEREX
{
    /// <summary>
    /// Bütün katmanların okuduğu ortak ayarlar: bağlantı cümlesi, firma/dönem, sistem ve M120 ayarları, Logo firma bilgileri.
    /// Bağlantı ve firma bilgisi yapılandırmadan (connectionStrings / appSettings) ya da programın doldurduğu firmaConfig'den gelir.
    /// </summary>
    public static class BaseRepository
    {
        public const string ModelAdi = "A_MODEL";
        public const string LisansModelAdi = "JalmevexLisansEntities";

        /// <summary>Logo veritabanı bağlantı cümlesi; boşsa conStrDoldur() doldurur.</summary>
        public static string conStr = string.Empty;

        public static string firma;
        public static string m120settingName;

        /// <summary>
        /// Caches behind the lazy properties below; null means not loaded yet, and any setter that
        /// stores null forces a reload on the next read.
        /// </summary>
        private static FirmaConfig.Parametre _firmaConfig;
        private static AyarEntity _sistemAyarlari;
        private static string _conStrLisans;
        private static string _version;
        private static string _firmaUnvani;
        private static L_CAPIFIRM _logoFirmaBilgileri;
        private static L_CAPIPERIOD _logoFirmaDonemBilgileri;

        /// <summary>
        /// Starts as a default instance, so readers never see null unless something assigns null.
        /// </summary>
        public static AyarEntityM120 m120Ayarlari = new AyarEntityM120();

        /// <summary>Firma/dönem ve veritabanı bilgisi. Program doldurmadıysa appSettings FirmaNo/DonemNo okunur.</summary>
        public static FirmaConfig.Parametre firmaConfig
        {
            get
            {
                // The appSettings fallback applies only while nothing is cached. When FirmaNo is
                // missing, the getter returns null and tries again on every read. DonemNo defaults
                // to "01" when absent.
                if (_firmaConfig == null)
                {
                    var ayar = ConfigurationManager.AppSettings;
                    if (!string.IsNullOrEmpty(ayar["FirmaNo"]))
                    {
                        _firmaConfig = new FirmaConfig.Parametre
                        {
                            FirmaNo = ayar["FirmaNo"],
                            DonemNo = ayar["DonemNo"] ?? "01",
                            VersiyonNo = ayar["VersiyonNo"]
                        };
                    }
                }
                return _firmaConfig;
            }
            set
            {
                // The three caches are cleared so a firm switch does not keep the previous firm's
                // card, period and title. sistemAyarlari and conStr are not reset here.
                _firmaConfig = value;
                _logoFirmaBilgileri = null;
                _logoFirmaDonemBilgileri = null;
                _firmaUnvani = null;
            }
        }

        /// <summary>Saklı yordam adlarındaki "#" yerine gelen firma_dönem öneki, ör. "001_01_".</summary>
        public static string _firmaDonem
        {
            // For example, FirmaNo "015" and DonemNo "02" give "015_02_". A null firmaConfig gives
            // an empty prefix.
            get { return firmaConfig == null ? "" : firmaConfig.FirmaNo + "_" + firmaConfig.DonemNo + "_"; }
        }

        /// <summary>
        /// Bağlantı cümlesini yapılandırmadan doldurur: connectionStrings "A_MODEL", yoksa appSettings "conStr",
        /// yoksa firmaConfig'deki veritabanı bilgileri.
        /// </summary>
        public static string conStrDoldur()
        {
            // A later source is used only when every earlier one is missing or empty. If none
            // applies, conStr keeps whatever value it had, and that value is returned. Metadata is
            // passed as "", so the firmaConfig branch produces a plain SqlClient string.
            var baglanti = ConfigurationManager.ConnectionStrings[ModelAdi];
            if (baglanti != null && !string.IsNullOrEmpty(baglanti.ConnectionString))
                conStr = baglanti.ConnectionString;
            else if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["conStr"]))
                conStr = ConfigurationManager.AppSettings["conStr"];
            else if (firmaConfig != null && !string.IsNullOrEmpty(firmaConfig.VeritabaniAdresi))
                conStr = ConStrBuilder("System.Data.SqlClient", firmaConfig.VeritabaniAdresi, firmaConfig.VeritabaniAdi,
                    firmaConfig.VeritabaniKullaniciAdi, firmaConfig.VeritabaniSifre, "");
            return conStr;
        }

        /// <summary>
        /// SQL Server bağlantı cümlesi kurar. A_MODEL code-first olduğundan metadata boşken DbContext'in istediği
        /// düz sağlayıcı cümlesi döner; metadata verilirse EntityClient cümlesi (provider System.Data.SqlClient) döner.
        /// </summary>
        public static string ConStrBuilder(string providerName, string serverName, string databaseName, string userName, string pass, string metadata)
        {
            // Any exception while building the string is swallowed and "" is returned, so callers
            // must treat an empty result as failure.
            try
            {
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                builder.DataSource = serverName;
                builder.InitialCatalog = databaseName;
                // Uses SQL authentication; a null user or password becomes an empty string.
                // MultipleActiveResultSets lets several readers stay open on one connection.
                builder.IntegratedSecurity = false;
                builder.UserID = userName ?? "";
                builder.Password = pass ?? "";
                builder.MultipleActiveResultSets = true;

                if (string.IsNullOrEmpty(metadata))
                    return builder.ToString();

                var entityBuilder = new System.Data.Entity.Core.EntityClient.EntityConnectionStringBuilder();
                entityBuilder.Provider = string.IsNullOrEmpty(providerName) ? "System.Data.SqlClient" : providerName;
                entityBuilder.ProviderConnectionString = builder.ToString();
                entityBuilder.Metadata = metadata;
                return entityBuilder.ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>Lisans veritabanı bağlantısı: connectionStrings "JalmevexLisansEntities".</summary>
        public static string conStrLisans
        {
            get
            {
                // Only a non-empty value stays cached. A missing entry yields "" and is looked up
                // again on every read.
                if (string.IsNullOrEmpty(_conStrLisans))
                {
                    var baglanti = ConfigurationManager.ConnectionStrings[LisansModelAdi];
                    _conStrLisans = baglanti == null ? "" : baglanti.ConnectionString;
                }
                return _conStrLisans;
            }
            set { _conStrLisans = value; }
        }

        /// <summary>Sistem ayarları: MMX_001_SETTING tablosunun ilk kaydındaki AYAR_JSON; kayıt yoksa varsayılan ayarlar.</summary>
        public static AyarEntity sistemAyarlari
        {
            get
            {
                // Loads once per process. Setting null makes the next read query the table again.
                if (_sistemAyarlari == null)
                    _sistemAyarlari = SistemAyarlariOku();
                return _sistemAyarlari;
            }
            set { _sistemAyarlari = value; }
        }

        private static AyarEntity SistemAyarlariOku()
        {
            // Uses the current conStr, so reading this before the connection string is set fails
            // here. Malformed JSON throws from DeserializeObject and leaves nothing cached.
            using (var db = new A_MODEL(conStr))
            {
                // Ordering by ID makes the lowest-ID row the one used when several exist.
                var ayar = db.MMX_001_SETTING.OrderBy(a => a.ID).FirstOrDefault();
                if (ayar == null || string.IsNullOrEmpty(ayar.AYAR_JSON))
                    return new AyarEntity();
                // A JSON body of "null" deserializes to null and is replaced with defaults.
                return JsonConvert.DeserializeObject<AyarEntity>(ayar.AYAR_JSON) ?? new AyarEntity();
            }
        }

        /// <summary>Logo firma kartı (L_CAPIFIRM, NR = firma no).</summary>
        public static L_CAPIFIRM logoFirmaBilgileri
        {
            get
            {
                if (_logoFirmaBilgileri == null)
                {
                    // short.Parse turns "001" into 1. It throws when firmaConfig is null, when
                    // FirmaNo is not numeric, or when the number is outside the short range. A
                    // missing row leaves the cache null, so the query repeats on every read.
                    short firmaNo = short.Parse(firmaConfig.FirmaNo);
                    using (var db = new A_MODEL(conStr))
                        _logoFirmaBilgileri = db.L_CAPIFIRM.FirstOrDefault(f => f.NR == firmaNo);
                }
                return _logoFirmaBilgileri;
            }
            set { _logoFirmaBilgileri = value; }
        }

        /// <summary>Logo çalışma dönemi (L_CAPIPERIOD, FIRMNR = firma no, NR = dönem no).</summary>
        public static L_CAPIPERIOD logoFirmaDonemBilgileri
        {
            get
            {
                if (_logoFirmaDonemBilgileri == null)
                {
                    // Both numbers are parsed the same way; DonemNo "01" becomes 1. The row must
                    // match both the firm and the period.
                    short firmaNo = short.Parse(firmaConfig.FirmaNo);
                    short donemNo = short.Parse(firmaConfig.DonemNo);
                    using (var db = new A_MODEL(conStr))
                        _logoFirmaDonemBilgileri = db.L_CAPIPERIOD.FirstOrDefault(p => p.FIRMNR == firmaNo && p.NR == donemNo);
                }
                return _logoFirmaDonemBilgileri;
            }
            set { _logoFirmaDonemBilgileri = value; }
        }

        /// <summary>Firma unvanı: atanmadıysa Logo firma kartındaki unvan.</summary>
        public static string firmaUnvani
        {
            get
            {
                // Lookup failures such as an unparsable firm number or a database error become
                // null. Because null is not cached, the lookup is retried on the next read. With
                // no firmaConfig, no query is made at all.
                if (_firmaUnvani == null && firmaConfig != null)
                {
                    try { _firmaUnvani = logoFirmaBilgileri == null ? null : logoFirmaBilgileri.TITLE; }
                    catch (Exception) { _firmaUnvani = null; }
                }
                return _firmaUnvani;
            }
            set { _firmaUnvani = value; }
        }

        /// <summary>Uygulama sürümü: appSettings "version", yoksa lisans parametresindeki sürüm.</summary>
        public static string version
        {
            // Precedence is the explicitly set value, then appSettings "version", then
            // firmaConfig.VersiyonNo. The fallbacks are re-read on every call and never cached.
            get { return _version ?? ConfigurationManager.AppSettings["version"] ?? (firmaConfig == null ? null : firmaConfig.VersiyonNo); }
            set { _version = value; }
        }

        /// <summary>Logo REST servisi istemci kimliği (sistem ayarları REST_SERVIS_AYARLARI).</summary>
        public static string clientId
        {
            // The first read can trigger the settings query through sistemAyarlari. The result is
            // empty only when the REST section is missing; a present section can still return a
            // null CLIENT_ID.
            get { return sistemAyarlari.REST_SERVIS_AYARLARI == null ? "" : sistemAyarlari.REST_SERVIS_AYARLARI.CLIENT_ID; }
        }

        public static string clientSecret
        {
            // Applies the same null handling as clientId, to the secret field.
            get { return sistemAyarlari.REST_SERVIS_AYARLARI == null ? "" : sistemAyarlari.REST_SERVIS_AYARLARI.CLIENT_SECRET; }
        }
    }
}
