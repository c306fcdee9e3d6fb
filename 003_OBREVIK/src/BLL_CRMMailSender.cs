/*
 * Builds a daily CRM visit report and mails it as a PDF attachment. SendCRMDailyReport runs
 * CRMGunSonuMail and writes a log row for the outcome. CRMGunSonuMail loads today's visits, fills
 * the HTML template stored on the notification record for module 11, turns the HTML into PDF bytes
 * through PdfOlusturFromHTML, and sends the PDF to each recipient over SMTP with SSL. Any
 * exception in that chain is caught and returned as Sonuc 99 with the exception attached.
 */
using EntityFrameworkExtras.EF6;
using OBREVIK.View;
using MELVEREX;
using MELVEREX.Entities;
using MELVEREX.Model;
using NReco.PdfGenerator;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using ZENLIB;

namespace OBREVIK
{
    public class BLL_CRMMailSender
    {
        public void SendCRMDailyReport()
        {
            var mailGunleri = BaseRepository.sistemAyarlari.CRM_GUN_SONU_MAIL_GUNLERI;
            var mailSaat = BaseRepository.sistemAyarlari.CRM_GUN_SONU_MAIL_SAAT;
            var mailDakika = BaseRepository.sistemAyarlari.CRM_GUN_SONU_MAIL_DAKIKA;
            DateTime simdi = DateTime.UtcNow;

            // Only the failure path of CRMGunSonuMail sets SonucEx, so any result other than 1 has
            // an exception to log.
            IslemSonucu result = CRMGunSonuMail();
            if (result.Sonuc == 1)
            {
                Log("CRMDailyReport: Mail başarıyla gönderildi.");
            }
            else
            {
                LogError("CRMDailyReport: Mail gönderme hatası - " + result.SonucEx.ToString());
            }
        }

        public IslemSonucu CRMGunSonuMail()
        {
            IslemSonucu islemSonucu = new IslemSonucu();
            try
            {
                // Today's local date is passed as both the start and the end of the visit search.
                DateTime tarih1 = DateTime.Now.Date;

                int kullaniciID = -1;
                int durum = -1;
                int cariKodID = -1;
                string ozelKod = "";
                string aranan = "";
                List<int> mmxRotaIdler = new List<int>();

                var crmKayitlarOld = new BLL_VW_ZIYARET().ZiyaretGetir(ozelKod, durum, kullaniciID, tarih1, tarih1, cariKodID, aranan, mmxRotaIdler);

                // Sorting by user name keeps each user's visits together in the table.
                var crmKayitlar = crmKayitlarOld.OrderBy(x => x.CLIENT_NAME).ToList();

                string htmlIcerik = GenerateHTMLFromCRMKayitlar(crmKayitlar);

                // SonucJSON holds Base64 text when generation worked; after a failure it holds the
                // exception, the decode throws, and the outer catch returns 99.
                byte[] pdfData = Convert.FromBase64String(PdfOlusturFromHTML(htmlIcerik).SonucJSON.ToString());

                // Recipient user IDs are a JSON integer array on the first notification row; an
                // empty notification list makes [0] throw, which also ends in 99.
                var userIDs = JsonConvert.DeserializeObject<List<int>>(new BLL_VW_BILDIRIM().BildirimGetirbyModulId(11)[0].MMX_CLIENT_JSON_ARRAY);

                var mailAdresleri = new BLL_MMX_CLIENT().GetMailFromIDs(userIDs);

                new BLL_MMX_SETTING().SistemAyariGetir();

                string useMail = BaseRepository.sistemAyarlari.YANDEX_MAIL;
                string usePas = BaseRepository.sistemAyarlari.YANDEX_MAIL_SIFRE;

                string mailSubject = "CRM Raporu";
                string mailBody = $"{DateTime.Now.ToString("dd.MM.yyyy")} Tarihli CRM Raporu Ektedir.";


                // A failed send leaves the loop, so earlier recipients already have the mail while
                // the method still returns 99.
                foreach (var mail in mailAdresleri)
                {
                    using (var mailMessage = new MailMessage(useMail, mail))
                    {
                        mailMessage.Subject = mailSubject;
                        mailMessage.Body = mailBody;

                        // Each message gets its own stream, because disposing a MailMessage also
                        // disposes its attachment streams.
                        mailMessage.Attachments.Add(new Attachment(new MemoryStream(pdfData), "CRMRaporu.pdf"));

                        using (var smtpClient = new SmtpClient(BaseRepository.sistemAyarlari.SMTP_ADRES, BaseRepository.sistemAyarlari.SMTP_PORT))
                        {
                            smtpClient.Credentials = new NetworkCredential(useMail, usePas);
                            smtpClient.EnableSsl = true;

                            smtpClient.Send(mailMessage);
                        }
                    }
                }

                islemSonucu.Sonuc = 1;
                return islemSonucu;
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.SonucEx = ex;
                return islemSonucu;
            }
        }

        /// <summary>
        /// Part 0 of the split template is the page with the #CrmRaporuUstBilgi# and #kalemler#
        /// placeholders, and part 1 is the row repeated per visit. If the "*-*" separator is
        /// missing there is only one part, so reading part 1 throws.
        /// </summary>
        private string GenerateHTMLFromCRMKayitlar(List<VW_MMX_001_ZIYARET> crmKayitlar)
        {
            var bildirim = new BLL_VW_BILDIRIM().BildirimGetirbyModulId(11);

            var ustBilgi = BaseRepository.sistemAyarlari.CRM_RAPOR_UST_BILGI;

            string[] icerikParcalari = bildirim[0].ICERIK.Split(new string[] { "*-*" }, StringSplitOptions.None);

            var stringIcerik = icerikParcalari[0];
            var rowIcerik = icerikParcalari[1];

            var ekClientRow = "";

            foreach (var ziyaret in crmKayitlar)
            {
                var rota = ziyaret.ROTA == true ? "Rota" : "Rota Değil";
                // Replace with a null value removes the placeholder. Only a true ROTA prints
                // "Rota". TARIH goes to text and is parsed back before being printed as dd.MM.yyyy
                // HH:mm.
                ekClientRow += rowIcerik.Replace("#Baslik#", ziyaret.BASLIK)
                    .Replace("#Icerik#", ziyaret.ICERIK)
                    .Replace("#Cari#", ziyaret.CARI_UNVAN)
                    .Replace("#IslemTarih#", FormatDatetime(DateTime.Parse(ziyaret.TARIH.ToString()), "dd.MM.yyyy HH:mm"))
                    .Replace("#Kullanici#", ziyaret.CLIENT_NAME)
                    .Replace("#SonDurum#", ZiyaretDurumGetir(ziyaret.SON_DURUM))
                    .Replace("#SonHareket#", ziyaret.SON_HAREKET)
                    .Replace("#RotaBilgi#", rota);
            }

            stringIcerik = stringIcerik.Replace("#CrmRaporuUstBilgi#", ustBilgi);
            stringIcerik = stringIcerik.Replace("#kalemler#", ekClientRow);

            return stringIcerik;
        }

        private string FormatDatetime(DateTime dateTime, string format)
        {
            return dateTime.ToString(format);
        }

        /// <summary>
        /// Any status other than 2 or 3, including 0, shows the same label as 1.
        /// </summary>
        private string ZiyaretDurumGetir(int durumID)
        {
            switch (durumID)
            {
                case 1:
                    return "Açık";
                case 2:
                    return "Beklemede";
                case 3:
                    return "Kapalı";
                default:
                    return "Açık";
            }
        }

        /// <summary>
        /// Renders an A4 portrait PDF and writes a copy to a fixed path on disk. The bytes come
        /// back as Base64 in SonucJSON. If the file write fails, the result is still 99.
        /// </summary>
        private IslemSonucu PdfOlusturFromHTML(string htmlContent)
        {
            var islemSonucu = new IslemSonucu();
            try
            {
                var converter = new HtmlToPdfConverter
                {
                    Size = NReco.PdfGenerator.PageSize.A4,
                    Orientation = NReco.PdfGenerator.PageOrientation.Portrait

                };

                byte[] pdfBytes = converter.GeneratePdf(htmlContent);
                File.WriteAllBytes(@"C:\M320\CRMRaporu.pdf", pdfBytes);
                islemSonucu.Sonuc = 1;
                islemSonucu.SonucJSON = Convert.ToBase64String(pdfBytes);
            }
            catch (Exception ex)
            {
                islemSonucu.Sonuc = 99;
                islemSonucu.SonucJSON = ex;
            }
            return islemSonucu;
        }

        /// <summary>
        /// The message goes into OZEL_ALAN1 of a new MMX_LOG row stamped with the local time.
        /// </summary>
        private void Log(string message)
        {
            MMX_LOG mmxLogData = new MMX_LOG
            {
                OZEL_ALAN1 = message,
                ISLEM_TARIHI = DateTime.Now
            };

            new BLL_LOG().Add(mmxLogData);
        }

        /// <summary>
        /// Errors are stored in exactly the same way as success messages.
        /// </summary>
        private void LogError(string errorMessage)
        {
            Log(errorMessage);
        }
    }
}
