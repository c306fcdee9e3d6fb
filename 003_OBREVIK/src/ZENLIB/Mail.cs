// Stand-in for Mail of the company library ZENLIB, which the dump does not contain: the program calls only Send,
// with the SMTP settings of sistemAyarlari (SMTP_ADRES, SMTP_PORT, YANDEX_MAIL, YANDEX_MAIL_SIFRE).
using System;
using System.Net;
using System.Net.Mail;

namespace ZENLIB
{
    public partial class Mail
    {
        /// <summary>
        /// Düz metin (htmlIcerik false) ya da HTML bir e-postayı verilen SMTP sunucusundan gönderir; gönderildiyse true döner.
        /// </summary>
        public bool Send(string gonderen, string sifre, string alici, int port, bool htmlIcerik, bool sslKullan, string sunucu, string konu, string icerik)
        {
            if (string.IsNullOrWhiteSpace(alici) || string.IsNullOrWhiteSpace(sunucu) || string.IsNullOrWhiteSpace(gonderen))
                return false;
            try
            {
                using (var mesaj = new MailMessage())
                using (var smtp = new SmtpClient(sunucu, port > 0 ? port : 25))
                {
                    mesaj.From = new MailAddress(gonderen);
                    foreach (var adres in alici.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                        mesaj.To.Add(adres.Trim());
                    mesaj.Subject = konu ?? "";
                    mesaj.Body = icerik ?? "";
                    mesaj.IsBodyHtml = htmlIcerik;
                    smtp.EnableSsl = sslKullan;
                    smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                    if (!string.IsNullOrEmpty(sifre))
                        smtp.Credentials = new NetworkCredential(gonderen, sifre);
                    smtp.Send(mesaj);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
