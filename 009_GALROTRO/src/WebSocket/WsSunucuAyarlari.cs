using System.Configuration;
using System.Net;

namespace GALROTRO.WebSocket
{
    /// <summary>
    /// CRM web socket sunucusunun dinleyeceği adres, port ve TLS sertifikası; yapılandırmanın appSettings kayıtlarından okunur
    /// (CrmWsAdres, CrmWsPort, CrmWsSertifika, CrmWsSertifikaSifre). Kayıt yoksa sunucunun ilk değerleri geçerlidir.
    /// </summary>
    public static class WsSunucuAyarlari
    {
        /// <summary>
        /// A blank value listens on all interfaces. Any other value must parse as an IP address, or
        /// IPAddress.Parse throws FormatException.
        /// </summary>
        public static IPAddress Adres
        {
            get
            {
                string deger = ConfigurationManager.AppSettings["CrmWsAdres"];
                return string.IsNullOrWhiteSpace(deger) ? IPAddress.Any : IPAddress.Parse(deger);
            }
        }

        /// <summary>
        /// A blank value falls back to 2199, and a non-numeric one makes int.Parse throw
        /// FormatException. Settings are read again on every access.
        /// </summary>
        public static int Port
        {
            get
            {
                string deger = ConfigurationManager.AppSettings["CrmWsPort"];
                return string.IsNullOrWhiteSpace(deger) ? 2199 : int.Parse(deger);
            }
        }

        /// <summary>
        /// Unlike Adres and Port, this falls back only when the key is missing; an empty value is
        /// returned as it is. SertifikaSifresi works the same way.
        /// </summary>
        public static string SertifikaYolu
        {
            get { return ConfigurationManager.AppSettings["CrmWsSertifika"] ?? "C:\\certificate\\crt_renvatec_crm.pfx"; }
        }

        public static string SertifikaSifresi
        {
            get { return ConfigurationManager.AppSettings["CrmWsSertifikaSifre"] ?? "CERTIFICATE_PASSWORD"; }
        }
    }
}
