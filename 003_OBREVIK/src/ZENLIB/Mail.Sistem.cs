// Part of the stand-in for ZENLIB.Mail (see Mail.cs): the short Send that takes the SMTP account from the system settings.
using MELVEREX;

namespace ZENLIB
{
    public partial class Mail
    {
        /// <summary>
        /// HTML e-postayı sistem ayarlarındaki hesapla (YANDEX_MAIL, YANDEX_MAIL_SIFRE, SMTP_ADRES, SMTP_PORT, SSL ile) gönderir.
        /// </summary>
        public bool Send(string alici, string konu, string icerik)
        {
            var ayar = BaseRepository.sistemAyarlari;
            return Send(ayar.YANDEX_MAIL, ayar.YANDEX_MAIL_SIFRE, alici, ayar.SMTP_PORT, true, true, ayar.SMTP_ADRES, konu, icerik);
        }
    }
}
