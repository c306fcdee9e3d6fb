/*
 * Turns the configured connection entry into a string the Entity Framework context can open, and
 * keeps the result in the static conStr for later readers.
 */
using System;
using System.Configuration;
using System.Data.Entity.Core.EntityClient;

namespace OBVOTIX
{
    /// <summary>
    /// Lisans veritabanı (JalmevexLisansEntities) bağlantı bilgisi.
    /// Bağlantı, yapılandırmadaki "JalmevexLisansEntities" connectionStrings kaydından kurulur:
    /// kayıt bir EntityClient bağlantısı ise olduğu gibi, bir SqlClient bağlantısı ise model metadata'sı eklenerek kullanılır.
    /// </summary>
    public static class BaseRepository
    {
        public const string ayarAdi = "JalmevexLisansEntities";

        public const string modelMetadata = "res://*/JalmevexLisansModel.csdl|res://*/JalmevexLisansModel.ssdl|res://*/JalmevexLisansModel.msl";

        /// <summary>
        /// Shared by every caller and written only by conStrDoldur, so it stays null until that
        /// method has run once.
        /// </summary>
        public static string conStr;

        public static string conStrDoldur()
        {
            ConnectionStringSettings ayar = ConfigurationManager.ConnectionStrings[ayarAdi];
            if (ayar == null || string.IsNullOrWhiteSpace(ayar.ConnectionString))
                throw new ConfigurationErrorsException("Yapılandırmada '" + ayarAdi + "' bağlantı kaydı yok.");

            // A provider of System.Data.EntityClient, or a metadata= keyword found anywhere in the
            // string ignoring case, means the entry is already complete and is used as is.
            // Anything else is wrapped, and an empty provider name is treated as
            // System.Data.SqlClient.
            if (ayar.ProviderName == "System.Data.EntityClient" || ayar.ConnectionString.IndexOf("metadata=", StringComparison.OrdinalIgnoreCase) >= 0)
                conStr = ayar.ConnectionString;
            else
                conStr = ConStrBuilder(string.IsNullOrEmpty(ayar.ProviderName) ? "System.Data.SqlClient" : ayar.ProviderName, ayar.ConnectionString);

            return conStr;
        }

        /// <summary>
        /// Builds from its arguments alone and does not set conStr, so a caller that wants the
        /// shared value must assign it.
        /// </summary>
        public static string ConStrBuilder(string provider, string providerConStr)
        {
            EntityConnectionStringBuilder builder = new EntityConnectionStringBuilder();
            builder.Provider = provider;
            builder.ProviderConnectionString = providerConStr;
            builder.Metadata = modelMetadata;
            return builder.ToString();
        }
    }
}
