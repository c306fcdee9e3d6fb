/*
 * Holds static, writable mail settings: sender address, password, SMTP host, port and an SSL flag.
 */
namespace GALROTRO.Base
{
    //Statik Değerler
    public class StaticSinif
    {
        // Mail Ayarları
        public static string MailAdresi = "info@mimaxpos.example";
        public static string MailSifre = "<MAIL_PASSWORD>";
        public static string SmtpAdres = "smtp.yandex.ru";
        public static int SmtpPort = 587;
        public static bool EnableSSL = true;

        public StaticSinif()
        {
        }
    }
}
