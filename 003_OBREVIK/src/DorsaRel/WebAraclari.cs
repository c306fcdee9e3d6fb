/*
 * Downloads the central bank's daily rate XML from a configured address. Each Currency element
 * whose code exists in the firm's Logo currency list is mapped to an MMX_CURRENCY_TYPE, with every
 * rate divided by the element's unit.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using MELVEREX;
using MELVEREX.Model;

namespace OBREVIK.DorsaRel
{
    /// <summary>Web'den bilgi okuyan yardımcılar.</summary>
    public class WebAraclari
    {
        /// <summary>
        /// Merkez Bankası'nın günlük kurlarını okur: her döviz için döviz alış/satış (Forex) ve efektif alış/satış, birime
        /// bölünmüş. Döviz tipi, firmanın Logo döviz listesindeki (L_CURRENCYLIST) aynı kodlu dövizin numarasıdır;
        /// listede olmayan dövizler dönmez.
        /// </summary>
        public List<MMX_CURRENCY_TYPE> MerkezBankasindanKurGetir()
        {
            // Merkez Bankası'nın günlük kur dosyasının adresi bir ayardır (appSettings "MerkezBankasiKurAdresi").
            string adres = ConfigurationManager.AppSettings["MerkezBankasiKurAdresi"];
            // A missing setting throws before any network call is made.
            if (string.IsNullOrEmpty(adres))
                throw new ConfigurationErrorsException("appSettings'te MerkezBankasiKurAdresi yok.");
            string xml;
            using (var istemci = new WebClient())
                xml = istemci.DownloadString(adres);

            // FirmaNo must parse as a short. The firm's currencies are loaded once and matched in
            // memory for every element.
            short firmaNo = short.Parse(BaseRepository.firmaConfig.FirmaNo);
            var dovizler = new BLL_CURRENCY_LIST().GetAll(a => a.FIRMNR == firmaNo).ToList();

            var kurlar = new List<MMX_CURRENCY_TYPE>();
            foreach (XElement doviz in XDocument.Parse(xml).Root.Elements("Currency"))
            {
                // The code is read from the CurrencyCode attribute, falling back to Kod.
                string kod = (string)doviz.Attribute("CurrencyCode") ?? (string)doviz.Attribute("Kod");
                var logoDoviz = dovizler.FirstOrDefault(a => a.CURCODE == kod);
                if (logoDoviz == null)
                    continue;
                // A missing or unparseable Unit counts as 1: with Unit 100 and ForexBuying 25.5
                // the stored rate is 0.255. A missing rate stays null after the division.
                double birim = Sayi(doviz, "Unit") ?? 1;
                kurlar.Add(new MMX_CURRENCY_TYPE
                {
                    DovizTipi = logoDoviz.CURTYPE,
                    DovizAlisForex = Sayi(doviz, "ForexBuying") / birim,
                    DovizSatisForex = Sayi(doviz, "ForexSelling") / birim,
                    EfektifAlis = Sayi(doviz, "BanknoteBuying") / birim,
                    EfektifSatis = Sayi(doviz, "BanknoteSelling") / birim
                });
            }
            return kurlar;
        }

        /// <summary>
        /// Parses the child element's text with the invariant culture, so a dot is the decimal
        /// separator; a missing or non-numeric element gives null.
        /// </summary>
        private static double? Sayi(XElement doviz, string alan)
        {
            string deger = (string)doviz.Element(alan);
            double sayi;
            return double.TryParse(deger, NumberStyles.Float, CultureInfo.InvariantCulture, out sayi) ? sayi : (double?)null;
        }
    }
}
