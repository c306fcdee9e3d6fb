/*
 * Downloads an incoming or outgoing document from the e-document web service as PDF bytes. It
 * reads the user name, password and service address from the shared system settings and logs in to
 * get a session. It then requests the document by its GUID with a parameter list, waits
 * synchronously on the async call, and unzips the returned archive.
 */
using belreFen;
using MELVEREX.Entities;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace OBREVIK
{
    public partial class BLL_JALRILIO_ISLEMLER
    {
        /// <summary>
        /// Returns a byte array with the extracted contents, or the initial empty string if the
        /// archive has no entries, so callers must check the runtime type. irsaliye selects
        /// DESPATCHADVICE; otherwise faturaTuru 1 selects EINVOICE and any other value EARCHIVE.
        /// </summary>
        public object GelenGidenBelgeDetay(string faturaGuid, int faturaTuru, bool irsaliye)
        {
            // Boş nesne olarak tanımlıyoruz
            object binaryData = "";
            EDEVLET_AYARLARI eAyarlari = MELVEREX.BaseRepository.sistemAyarlari.EDEVLET_AYARLARI;
            string kullaniciAdi = eAyarlari.KULLANICI_ADI;
            string sifre = eAyarlari.SIFRE;
            string servisAdresi = eAyarlari.SERVIS_ADRESI;
            string format = "PDF";

            // JalrilioAuth sınıfını kullanarak bağlantı oluşturuyoruz
            var auth = new JalrilioAuth();
            // The login below goes through a second JalrilioAuth instance; only its sessionID is
            // carried into the request.
            var serviceClient = auth.GetServiceClient(servisAdresi);

            // Login işlemi
            var loginResponse = new JalrilioAuth().Login(kullaniciAdi, sifre, servisAdresi);

            // paramList'i oluştur
            string[] paramList = new string[] {
        $"DOCUMENTTYPE={(irsaliye ? "DESPATCHADVICE" : (faturaTuru == 1 ? "EINVOICE" : "EARCHIVE"))}",
        $"DATAFORMAT={format}",
        "DATEBY=0"
    };

            // İstek verisini oluştur
            var request = new GetDocumentDataRequest
            {
                paramList = paramList,
                sessionID = loginResponse.sessionID,
                uuid = faturaGuid
            };

            // Servisten dokümanı al
            var response = serviceClient.GetDocumentDataAsync(request).Result;

            // Binary veriyi ZIP'ten çıkart
            using (ZipArchive archive = new ZipArchive(new MemoryStream(response.document.binaryData.Value)))
            {
                // Each entry overwrites binaryData, so when the archive holds several entries the
                // last one is returned.
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        entry.Open().CopyTo(ms);

                        // format is fixed to "PDF" above, so every entry takes this branch.
                        if (format == "PDF")
                        {
                            // PDF binary verisini al
                            binaryData = ms.ToArray();
                        }
                    }
                }
            }

            return binaryData;
        }
    }
}
