/*
 * Groups the data objects nested in FirmaConfig. Parametre bundles database connection details,
 * firm, period and version numbers, user count, disk serial, package and license ids, a license
 * date range, service addresses, a page list and IIS bindings. ServisAdres pairs a service name
 * with an address, and FirmaBilgi holds firm code, title, application and a web service port.
 */
namespace OBVOTIX.Entities
{
    using System;
    using System.Collections.Generic;
    using OBVOTIX.Model;

    public partial class FirmaConfig
    {
        /// <summary>
        /// Model oluşturmak için kullanılan parametre
        /// </summary>
        public partial class Parametre
        {
            public int CariID { get; set; }

            public string VeritabaniAdresi { get; set; }

            public string VeritabaniAdi { get; set; }

            public string VeritabaniKullaniciAdi { get; set; }

            public string VeritabaniSifre { get; set; }

            public string FirmaNo { get; set; }

            public string DonemNo { get; set; }

            public string VersiyonNo { get; set; }

            public string LogoVersiyonNo { get; set; }

            public int KullaniciSayisi { get; set; }

            public string HddSeri { get; set; }

            public int UygulamaPaketID { get; set; }

            public int LisansTurID { get; set; }

            /// <summary>
            /// This list is not initialized, so it stays null until a caller assigns one; readers
            /// must check before iterating, and the same holds for UygulamaSayfalari.
            /// </summary>
            public List<ServisAdres> ServisAdresleri { get; set; }

            /// <summary>
            /// Left unset, both license dates hold DateTime.MinValue rather than null, so a null
            /// check cannot tell that a range was never set.
            /// </summary>
            public DateTime LisansBaslangic { get; set; }

            public DateTime LisansBitis { get; set; }

            public List<VW_CARIKART_SAYFA> UygulamaSayfalari { get; set; }

            /// <summary>
            /// 1- Local DB, 2- Server DB
            /// </summary>
            public int LogoModel { get; set; } = 1;

            public string ServisIISBinding { get; set; }

            public string WebIISBinding { get; set; }

            public int LisansID { get; set; }
        }

        public partial class ServisAdres
        {
            public string ServisTanimi { get; set; }
            public string Adres { get; set; }
        }

        public partial class FirmaBilgi
        {
            public string FirmaKodu { get; set; }

            public string FirmaUnvani { get; set; }

            public string Uygulama { get; set; }

            public int WsPort { get; set; }

        }
    }
}
