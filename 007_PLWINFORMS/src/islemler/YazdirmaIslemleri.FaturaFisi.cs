/*
 * Builds a printable invoice slip from a dynamic order object. It reads the customer and header,
 * parses the balance and total figures, and works out the customer's balance after this slip. Each
 * detail line becomes a SiparisDetayView whose unit price is adjusted for VAT and discounts. After
 * FisNo, Tarih and genelToplam are set on fis, the header view, the row list, the rounded total
 * and the payment list go to hesapFisiYazdir. So fis must hold a report with those three
 * parameters before the call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace PL_WINFORMS.islemler
{
    public partial class YazdirmaIslemleri
    {
        /// <summary>
        /// All access to siparisBilgi is dynamic and nothing is caught here. A number string that
        /// is null or can't be parsed throws out of the method, and so does a null cast to int.
        /// </summary>
        public void FaturaFisYaz(dynamic siparisBilgi, string secilenBilgiFisiTasarimi, int islemTuru)
        {
            dynamic b = siparisBilgi.SIPARIS_BASLIK.CARI;
            dynamic siparisBilgiTablo = siparisBilgi.SIPARIS_BASLIK;
            int kullaniciID = (int)siparisBilgiTablo.KULLANICI_ID;

            var webAktifKullanici = PL_WINFORMS.WebSocketServis.WsServerProvider.aktifKullaniciListesi
                                .Where(a => a.ID == kullaniciID)
                                .FirstOrDefault();

            string d = (string)siparisBilgiTablo.FISNO;

            double e = 0;
            double s = 0;
            // A missing slip number becomes an empty string, so FICHENO and the FisNo parameter
            // are never null.
            if (d == null) d = "";

            // Debit and credit are read only when both are present. Otherwise both stay 0, and the
            // balance below depends on y alone.
            if (b.DEBIT != null && b.CREDIT != null)
            {
                e = Math.Round(Double.Parse((string)b.DEBIT, System.Globalization.CultureInfo.InvariantCulture), 2);
                s = Math.Round(Double.Parse((string)b.CREDIT, System.Globalization.CultureInfo.InvariantCulture), 2);
            }

            string tempToplam = "";

            // A double total is printed in the invariant culture. Any other value is printed in
            // the current culture with commas swapped for dots, so the invariant parse below also
            // accepts a comma decimal: "1234,5" becomes "1234.5", which parses as 1234.5.
            if (siparisBilgiTablo.TOPLAMLAR.GENEL_TOPLAM is double)
            {
                tempToplam = Convert.ToString(siparisBilgiTablo.TOPLAMLAR.GENEL_TOPLAM, CultureInfo.InvariantCulture);
            }
            else
            {
                tempToplam = Convert.ToString(siparisBilgiTablo.TOPLAMLAR.GENEL_TOPLAM);
                tempToplam = tempToplam.Replace(",", ".");
            }

            double y = Math.Round(Double.Parse(tempToplam, System.Globalization.CultureInfo.InvariantCulture), 2);

            dynamic parametreler = siparisBilgiTablo.PARAMETRELER;
            int pesin = (int)parametreler.PESIN;
            int iade = (int)parametreler.IADE;
            int peSINSatisCariIslemi = (int)parametreler.PESIN_SATIS_CARI_ISLEMI;

            double cy = 0;

            // The balance is computed only when PESIN_SATIS_CARI_ISLEMI is 0; otherwise cy stays
            // 0. With debit 500, credit 200 and total 100, a cash sale gives 300, a return gives
            // 200, and any other slip gives 400.
            if (peSINSatisCariIslemi == 0)
            {
                if (pesin == 1)
                    cy = e - s;
                else
                if (iade == 1)
                    cy = e - s - y;
                else
                    cy = e - s + y;
            }
            List<MELVEREX.Entities.Objects.SiparisDetayView> db = new List<MELVEREX.Entities.Objects.SiparisDetayView>();
            dynamic siparis = siparisBilgi.SIPARIS_BASLIK;

            MELVEREX.Entities.Objects.SiparisView dynamics = new MELVEREX.Entities.Objects.SiparisView();

            // Missing description fields become empty strings rather than null.
            dynamics.GENEL_ACIKLAMA = siparis["GENEL_ACIKLAMA"] == null ? "" : (string)siparis["GENEL_ACIKLAMA"];
            dynamics.GENEL_ACIKLAMA2 = siparis["GENEL_ACIKLAMA2"] == null ? "" : (string)siparis["GENEL_ACIKLAMA2"];
            dynamics.GENEL_ACIKLAMA3 = siparis["GENEL_ACIKLAMA3"] == null ? "" : (string)siparis["GENEL_ACIKLAMA3"];

            dynamics.FICHENO = d;


            dynamics.CARI_KODU = b.CODE;
            dynamics.CLCARD_DEFINITION = b.DEFINITION_;
            dynamics.TAXNR = b.TAXNR;
            dynamics.TAXOFFICE = b.TAXOFFICE;
            dynamics.TCKNO = b.TCKNO;
            dynamics.TELNRS1 = b.TELNRS1;
            dynamics.TELNRS2 = b.TELNRS2;
            dynamics.ADDR1 = b.ADDR1;
            dynamics.ADDR2 = b.ADDR2;
            dynamics.CITY = b.CITY;
            dynamics.EMAILADDR = b.EMAILADDR;
            dynamics.FAXNR = b.FAXNR;
            dynamics.TOWN = b.TOWN;
            dynamics.CLCARD_DEFINITION2 = b.DEFINITION2;

            // cy is printed and parsed in the current culture on both sides. NumberStyles.Float
            // also accepts exponent notation, which ToString can produce for very small values.
            dynamics.BAKIYE = decimal.Parse(cy.ToString(), NumberStyles.Float);

            foreach (var sipD in siparisBilgi.SIPARIS_DETAYLARI)
            {
                double sipDVat = (double)sipD.VAT;
                string sipDStockName = sipD.STOCK_NAME;
                double sipDPrice = sipD.PRICE;
                // Printing with N2 and parsing back rounds the price to two decimals, e.g. 12.3456
                // becomes "12.35" and then 12.35m.
                string sipDPrice2 = sipDPrice.ToString("N2");
                decimal sipDPrice3 = decimal.Parse(sipDPrice2);
                // The quantity is kept to three decimals.
                decimal sipDAmount = Math.Round(decimal.Parse((string)sipD.AMOUNT, CultureInfo.InvariantCulture), 3);

                string sipDUnitLine = (string)sipD.UNITLINE_NAME;
                double sipDDiscount1 = double.Parse((string)sipD.DISCOUNT1, CultureInfo.InvariantCulture);
                double sipDDiscount2 = double.Parse((string)sipD.DISCOUNT2, CultureInfo.InvariantCulture);
                double sipDDiscount3 = double.Parse((string)sipD.DISCOUNT3, CultureInfo.InvariantCulture);

                // Fiyat hesaplamalari

                short sipDVatInc = short.Parse((string)sipD.VATINC, CultureInfo.InvariantCulture);
                // When VATINC is 0, the VAT rate is multiplied in first; otherwise the price is
                // used as it is. The three discounts then compound, each rate first rounded to two
                // decimals. For example, 100 with VAT 20 and discounts 10, 5 and 0 gives 100 ×
                // 1.20 × 0.90 × 0.95 = 102.6.
                if (sipDVatInc == 0)
                {
                    sipDPrice3 *= decimal.One + decimal.Parse(sipDVat.ToString("N2")) / 100;
                    sipDPrice3 *= decimal.One - decimal.Parse(sipDDiscount1.ToString("N2")) / 100;
                    sipDPrice3 *= decimal.One - decimal.Parse(sipDDiscount2.ToString("N2")) / 100;
                    sipDPrice3 *= decimal.One - decimal.Parse(sipDDiscount3.ToString("N2")) / 100;
                }
                else
                {
                    sipDPrice3 *= decimal.One - decimal.Parse(sipDDiscount1.ToString("N2")) / 100;
                    sipDPrice3 *= decimal.One - decimal.Parse(sipDDiscount2.ToString("N2")) / 100;
                    sipDPrice3 *= decimal.One - decimal.Parse(sipDDiscount3.ToString("N2")) / 100;
                }


                // The unit price is then rounded up to two decimals: 102.601 becomes
                // Ceiling(10260.1) / 100 = 102.61.
                double digits = Math.Pow(10, Convert.ToDouble(2));
                sipDPrice3 =
                    Math.Ceiling(sipDPrice3 * decimal.Parse(digits.ToString())) / decimal.Parse(digits.ToString());

                MELVEREX.Entities.Objects.SiparisDetayView siparisDetayView = new MELVEREX.Entities.Objects.SiparisDetayView();

                // Inspection data is applied only when MUAYENE_JSON is a non-empty string. Null
                // numeric fields default to 0, and a missing MUAYENE_GUID gets a fresh GUID. The
                // values are written through the row typed as ZEN_TUP_MUAYENE, and the row is then
                // flagged so its inspection data prints.
                if ((string)(sipD.MUAYENE_JSON ?? "") != "")
                {
                    string muayeneJson =
                        (string)sipD.MUAYENE_JSON;
                    MELVEREX.Model.ZEN_TUP_MUAYENE zentupmuayene = Newtonsoft.Json.JsonConvert.DeserializeObject<MELVEREX.Model.ZEN_TUP_MUAYENE>(muayeneJson);
                    MELVEREX.Model.ZEN_TUP_MUAYENE muayeneSatiri = siparisDetayView;
                    muayeneSatiri.IC_KONTROL = zentupmuayene.IC_KONTROL ?? 0;
                    muayeneSatiri.KUNYE_KONTROLU = zentupmuayene.KUNYE_KONTROLU ?? 0;
                    muayeneSatiri.MUAYENE_GUID = zentupmuayene.MUAYENE_GUID ?? Guid.NewGuid();
                    muayeneSatiri.MUF_KONTROLU = zentupmuayene.MUF_KONTROLU ?? 0;
                    muayeneSatiri.OLCUM_CAP1 = zentupmuayene.OLCUM_CAP1 ?? 0d;
                    muayeneSatiri.OLCUM_CAP2 = zentupmuayene.OLCUM_CAP2 ?? 0d;
                    muayeneSatiri.OLCUM_CAP3 = zentupmuayene.OLCUM_CAP3 ?? 0d;
                    muayeneSatiri.TAMIR_HURDAYA_AYIRMA_NEDENI = zentupmuayene.TAMIR_HURDAYA_AYIRMA_NEDENI;
                    siparisDetayView.MUAYENE_BILGI_BASILACAK = true;
                }

                // ORDFICHEREF is fixed at -1 for every row built here.
                siparisDetayView.ORDFICHEREF = -1;

                siparisDetayView.SERI_LOT = sipD.SERI_LOT_NO;
                siparisDetayView.AMOUNT = sipDAmount;
                siparisDetayView.PRICE = sipDPrice3;
                siparisDetayView.STOCK_NAME = sipDStockName;
                siparisDetayView.UNIT_BARCODE = (string)sipD.UNIT_BARCODE;
                siparisDetayView.SPEC_FIELD1 = (string)sipD.SPEC_FIELD3;
                siparisDetayView.VAT = (double?)sipDVat ?? 0;
                siparisDetayView.SPECODE2 = (string)sipD.SPECODE2;
                siparisDetayView.DISCOUNT1 = (double?)sipDDiscount1 ?? 0;
                siparisDetayView.DISCOUNT2 = (double?)sipDDiscount2 ?? 0;
                siparisDetayView.DISCOUNT3 = (double?)sipDDiscount3 ?? 0;
                siparisDetayView.UNITLINE_NAME = sipDUnitLine;
                siparisDetayView.VATINC = sipDVatInc;
                siparisDetayView.STOK_KODU = (string)sipD.STOCK_CODE;
                // Every row carries the same customer balance cy, so a design can show it from any
                // row.
                siparisDetayView.CARI_DEBIT = decimal.Parse(cy.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                siparisDetayView.CARI = b.DEFINITION_;
                siparisDetayView.SATIR_TOPLAM = sipD.SATIR_TOPLAM;
                siparisDetayView.SATIR_ARA_TOPLAM = sipD.SATIR_ARA_TOPLAM;
                siparisDetayView.SATIR_GENEL_TOPLAM = sipD.SATIR_GENELTOPLAM;
                siparisDetayView.SATIR_KDV_TOPLAM = sipD.SATIR_KDV_TOPLAM;
                siparisDetayView.SATIR_ISKONTO_TOPLAM = sipD.SATIR_ISKONTO_TOPLAM;
                siparisDetayView.EK_BARKOD = sipD.EK_BARKOD;
                siparisDetayView.SERI_NO_URETICI = sipD.SERI_NO_URETICI;

                db.Add(siparisDetayView);
            }

            // The slip date is the moment of printing, not a date taken from the order.
            fis.Parameters["FisNo"].Value = d;
            fis.Parameters["Tarih"].Value = DateTime.Now;
            fis.Parameters["genelToplam"].Value = y;

            // y is already rounded to two decimals, so toplam equals y.
            double toplam = Math.Round(y, 2);

            // An empty string fills the third argument, and the order's payment list is passed on
            // as it is.
            hesapFisiYazdir(dynamics, db, "", secilenBilgiFisiTasarimi, islemTuru, toplam, siparisBilgiTablo.ODEME_LISTESI);
        }
    }
}
