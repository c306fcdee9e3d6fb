/*
 * Prints either a fixed receipt or a report built from a saved layout for an order.
 * hesapFisiYazdir turns the payment list into text and may merge matching order lines. It then
 * sums the line totals and the tax for each VAT rate. Last, it fills either the built-in
 * siparisFisi or a layout file loaded from disk. The layout route uses klasorGetir to pick the
 * folder, yaziyaCevir to spell the grand total in Turkish words and tasarimYazdir to choose
 * between printing and preview. The fields fis, directory and direktYazdir are state shared across
 * calls.
 */
using MELVEREX.Entities;
using MELVEREX.Entities.Objects;
using PL_WINFORMS.Facade;
using PL_WINFORMS.FaturaModul;
using PL_WINFORMS.classes;
using PL_WINFORMS.SiparisModul;
using PL_WINFORMS.Tasarim;
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace PL_WINFORMS.islemler
{
    public partial class YazdirmaIslemleri {

        /// <summary>
        /// Built-in receipt filled on the path with no design; it is used without a null check.
        /// After each print it is replaced by a new instance, so parameters and data from one
        /// receipt don't carry into the next.
        /// </summary>
        private siparisFisi fis;
        /// <summary>
        /// Base folder; layouts are loaded from directory/Tasarim/&lt;folder&gt;/&lt;design&gt;.
        /// </summary>
        private string directory;
        /// <summary>
        /// When true, designed reports for operation types other than 100 go straight to the
        /// printer instead of a preview dialog.
        /// </summary>
        private bool direktYazdir = false;
        /// <summary>
        /// islemTuru chooses the grouping, the layout folder and the print mode. An empty
        /// secilenTasarim selects the built-in receipt. genelToplamYeni is the grand total on
        /// designed reports, used in place of the sum computed here.
        /// </summary>
        private void hesapFisiYazdir(SiparisView siparisBaslik, List<SiparisDetayView> siparisDetaylari, string kasiyer, string secilenTasarim, int islemTuru, double genelToplamYeni, dynamic odemeListesi = null)
        {
            // Collects one label per payment, each followed by CRLF, for the ODEME_TURU field of
            // designed reports.
            string odemeYontemleri = "";
            if(odemeListesi != null)
            {
                foreach (dynamic item in odemeListesi)
                {
                    switch ((int)item.ISLEM_TIPI)
                    {
                        case (int)EntOdemeTipi.nakit:
                            odemeYontemleri += "Nakit Ödeme";
                            break;
                        case (int)EntOdemeTipi.kredikarti:
                            odemeYontemleri += "Kredi Kartı";
                            break;
                        case (int)EntOdemeTipi.cariodeme:
                            odemeYontemleri += "Cari Aktarma";
                            break;
                        default:
                            odemeYontemleri = "";
                            break;
                    }
                    odemeYontemleri += "\r\n";
                }
            }
            // Running totals. The 0/1/8/18 variables hold tax per rate, and the Matrah ones hold
            // the tax base, which is filled only on the designed-report path.
            decimal ToplamIskonto = 0;
            decimal AraToplam = 0;
            decimal KdvToplam = 0;
            decimal GenelToplam = 0;
            decimal ToplamKdv0 = 0;
            decimal ToplamKdv1 = 0;
            decimal ToplamKdv8 = 0;
            decimal ToplamKdv18 = 0;
            decimal KdvMatrah1 = 0;
            decimal KdvMatrah8 = 0;
            decimal KdvMatrah18 = 0;
            decimal Toplam = 0;
            List<ToplamKdvGrup> toplamKdvGrup = new List<ToplamKdvGrup>();

            // Types below 110 merge lines that share every product, unit, lot, discount and VAT
            // key. Amounts and all line totals are summed, PRICE becomes the mean and GRUP_ADET
            // counts the merged lines. E.g. two matching lines with AMOUNT 2 and 3 become one line
            // with AMOUNT 5 and GRUP_ADET 2. Types 110 and 111 keep their lines as given.
            if (islemTuru < 110)
            {
                siparisDetaylari = siparisDetaylari.GroupBy(c => new { c.DISCOUNT1, c.DISCOUNT2, c.DISCOUNT3, c.STOCKREF, c.STOCK_NAME, c.STOCK_NAME2, c.UNITLINE_CODE, c.UNITLINE_NAME, c.UNIT_BARCODE, c.SPEC_FIELD1, c.SERI_LOT, c.UOMREF, c.VAT, c.VATINC, c.STOK_KODU })
                 .Select(gcs => new SiparisDetayView()
                 {
                     DISCOUNT1 = gcs.Key.DISCOUNT1,
                     DISCOUNT2 = gcs.Key.DISCOUNT2,
                     DISCOUNT3 = gcs.Key.DISCOUNT3,
                     STOCKREF = gcs.Key.STOCKREF,
                     STOCK_NAME = gcs.Key.STOCK_NAME,
                     STOCK_NAME2 = gcs.Key.STOCK_NAME2,
                     UNITLINE_CODE = gcs.Key.UNITLINE_CODE,
                     UNITLINE_NAME = gcs.Key.UNITLINE_NAME,
                     UNIT_BARCODE = gcs.Key.UNIT_BARCODE,
                     SPEC_FIELD1 = gcs.Key.SPEC_FIELD1,
                     SERI_LOT = gcs.Key.SERI_LOT,
                     UOMREF = gcs.Key.UOMREF,
                     VAT = gcs.Key.VAT,
                     VATINC = gcs.Key.VATINC,
                     PRICE = gcs.Average(a => a.PRICE),
                     STOK_KODU = gcs.Key.STOK_KODU,
                     GRUP_ADET = gcs.Count(),
                     AMOUNT = gcs.Sum(a => a.AMOUNT),
                     SATIR_TOPLAM = gcs.Sum(a => a.SATIR_TOPLAM),
                     SATIR_ARA_TOPLAM = gcs.Sum(a => a.SATIR_ARA_TOPLAM),
                     SATIR_GENEL_TOPLAM = gcs.Sum(a => a.SATIR_GENEL_TOPLAM),
                     SATIR_KDV_TOPLAM = gcs.Sum(a => a.SATIR_KDV_TOPLAM),
                     SATIR_ISKONTO_TOPLAM = gcs.Sum(a => a.SATIR_ISKONTO_TOPLAM)
                 }).ToList();
            }
            // Adds up the order totals line by line and builds toplamKdvGrup, which holds one
            // entry per distinct VAT rate with that rate's summed tax.
            foreach (var item in siparisDetaylari)
            {
                EntFiyat entfiyat = new EntFiyat();
                entfiyat.TOPLAM = item.SATIR_TOPLAM;
                entfiyat.KDV_ORANI = (decimal)item.VAT;
                entfiyat.ARATOPLAM = item.SATIR_ARA_TOPLAM;
                entfiyat.GENELTOPLAM = item.SATIR_GENEL_TOPLAM;
                entfiyat.TOPLAM_KDV = item.SATIR_KDV_TOPLAM;
                entfiyat.TOPLAM_ISKONTO = item.SATIR_ISKONTO_TOPLAM;

                // Multiplier 1 + VAT/100, applied to the line discount in the next step, so
                // ToplamIskonto is kept on a VAT-scaled basis rather than as the raw discount.
                decimal orun = decimal.Parse((1 + (item.VAT / 100)).ToString());

                // genel iskonto hesaplanıyor
                ToplamIskonto += item.SATIR_ISKONTO_TOPLAM * orun;

                Toplam += entfiyat.TOPLAM;
                AraToplam += entfiyat.ARATOPLAM;
                KdvToplam += entfiyat.TOPLAM_KDV;

                GenelToplam += entfiyat.GENELTOPLAM;


                item.SATIR_ARA_TOPLAM = entfiyat.ARATOPLAM;
                item.SATIR_GENEL_TOPLAM = entfiyat.GENELTOPLAM;
                item.SATIR_ISKONTO_TOPLAM = entfiyat.TOPLAM_ISKONTO;
                item.SATIR_KDV_TOPLAM = entfiyat.TOPLAM_KDV;
                item.SATIR_TOPLAM = entfiyat.TOPLAM;


                // Rates match by exact decimal equality, so each distinct rate gets its own entry
                // and lines at the same rate add into it.
                var toplamKdv = toplamKdvGrup.Where(a => a.KDV_ORANI == decimal.Parse(item.VAT.ToString())).ToList();
                if (toplamKdv.Count > 0)
                {
                    toplamKdv[0].TOPLAM_KDV = toplamKdv[0].TOPLAM_KDV + entfiyat.TOPLAM_KDV;
                }
                else
                {
                    toplamKdvGrup.Add(new ToplamKdvGrup()
                    {
                        KDV_ORANI = decimal.Parse(item.VAT.ToString()),
                        TOPLAM_KDV = entfiyat.TOPLAM_KDV
                    });
                }
            }

            //vat of summary
            foreach (var item in toplamKdvGrup)
            {
                // Only rates 0, 1, 8 and 18 get their own totals. Tax at any other rate still
                // counts in KdvToplam but appears in no per-rate field.
                if (item.KDV_ORANI == 0)
                {
                    ToplamKdv0 = item.TOPLAM_KDV;
                }
                if (item.KDV_ORANI == 1)
                {
                    ToplamKdv1 = item.TOPLAM_KDV;
                }
                if (item.KDV_ORANI == 8)
                {
                    ToplamKdv8 = item.TOPLAM_KDV;
                }
                if (item.KDV_ORANI == 18)
                {
                    ToplamKdv18 = item.TOPLAM_KDV;
                }
            }

            // An empty design name selects the built-in siparisFisi. On this path only type 100
            // prints; other types produce no output.
            if (secilenTasarim == "")
            {

                if (islemTuru == 100)
                {
                    // The printed subtotal is gross of discount: the grand total plus the
                    // VAT-scaled discount, e.g. 90 + 10 = 100.
                    fis.Parameters["AraToplam"].Value = GenelToplam + ToplamIskonto;
                    fis.Parameters["IskontoToplami"].Value = ToplamIskonto;
                    fis.Parameters["KdvToplam"].Value = KdvToplam;
                    fis.Parameters["genelToplam"].Value = GenelToplam;
                    fis.Parameters["kasiyer"].Value = kasiyer;
                    fis.Parameters["ToplamKdv0"].Value = ToplamKdv0;
                    fis.Parameters["ToplamKdv1"].Value = ToplamKdv1;
                    fis.Parameters["ToplamKdv8"].Value = ToplamKdv8;
                    fis.Parameters["ToplamKdv18"].Value = ToplamKdv18;

                    // The printer is chosen by name, and the document is generated before Print is
                    // called.
                    fis.PrinterName = "Perakende";
                    fis.DataSource = siparisDetaylari;
                    fis.ShowPrintMarginsWarning = false;
                    fis.CreateDocument();
                    fis.Print();
                    fis = new siparisFisi();
                }
            }

            else
            {

                FaturaDesingerModelCollection myCollection = new FaturaDesingerModelCollection();
                ReportData myReportData = new ReportData();

                myReportData.FaturaBilgi = siparisBaslik;
                // The payment text is written onto the header object assigned on the line above.
                myReportData.FaturaBilgi.ODEME_TURU = odemeYontemleri;

                foreach (var item in siparisDetaylari)
                {
                    myReportData.FaturaUruns.Add(item);
                }

                // The tax base for each rate is recovered as tax × 100 / rate, rounded to 2
                // places; e.g. 18.00 tax at rate 18 gives 100.00. Rate 0 has no branch here, so
                // there is no division by zero, and its base stays unset.
                foreach (var item in toplamKdvGrup)
                {
                    if (item.KDV_ORANI == 1)
                    {
                        ToplamKdv1 = item.TOPLAM_KDV;
                        KdvMatrah1 = Math.Round((item.TOPLAM_KDV * 100) / item.KDV_ORANI, 2);
                    }
                    else if (item.KDV_ORANI == 8)
                    {
                        ToplamKdv8 = item.TOPLAM_KDV;
                        KdvMatrah8 = Math.Round((item.TOPLAM_KDV * 100) / item.KDV_ORANI, 2);
                    }
                    else if (item.KDV_ORANI == 18)
                    {
                        ToplamKdv18 = item.TOPLAM_KDV;
                        KdvMatrah18 = Math.Round((item.TOPLAM_KDV * 100) / item.KDV_ORANI, 2);
                    }
                }

                myReportData.FaturaAltToplamlar = new FaturaAltToplamlar();
                myReportData.FaturaAltToplamlar.AraToplam = AraToplam;
                // The grand total comes from the caller's genelToplamYeni through its string form,
                // not from the GenelToplam summed above. The total in words is built from this
                // same value.
                myReportData.FaturaAltToplamlar.GenelToplam = decimal.Parse(genelToplamYeni.ToString());
                myReportData.FaturaAltToplamlar.KdvMatrah1 = KdvMatrah1;
                myReportData.FaturaAltToplamlar.KdvMatrah8 = KdvMatrah8;
                myReportData.FaturaAltToplamlar.KdvMatrah18 = KdvMatrah18;
                myReportData.FaturaAltToplamlar.KdvToplam = KdvToplam;
                myReportData.FaturaAltToplamlar.KdvToplam1 = ToplamKdv1;
                myReportData.FaturaAltToplamlar.KdvToplam8 = ToplamKdv8;
                myReportData.FaturaAltToplamlar.KdvToplam18 = ToplamKdv18;
                myReportData.FaturaAltToplamlar.Toplam = Toplam;
                myReportData.FaturaAltToplamlar.ToplamIskonto = ToplamIskonto;
                myReportData.FaturaAltToplamlar.GenelToplamYazi = yaziyaCevir(myReportData.FaturaAltToplamlar.GenelToplam);
                myCollection.Add(myReportData);

                XtraReport report = new XtraReport();
                // E.g. type 101 with design X.repx loads directory/Tasarim/Fatura/X.repx. A type
                // that klasorGetir doesn't map leaves an empty folder segment.
                report.LoadLayout(directory + "/Tasarim/" + klasorGetir(islemTuru) + "/" + secilenTasarim);
                report.DataSource = myCollection;
                // The collection holds one ReportData, and DataMember makes the detail band run
                // over its FaturaUruns lines.
                report.DataMember = "FaturaUruns";
                report.PrinterName = "Perakende";
                report.ShowPrintMarginsWarning = false;
                ReportPrintTool printTool = new ReportPrintTool(report);
                // Type 100 always prints directly; other types are left to tasarimYazdir and the
                // direktYazdir flag.
                if (islemTuru != 100)
                {
                    tasarimYazdir(printTool);
                }
                else if (islemTuru == 100)
                {
                    printTool.Print();
                }

            }
        }
        /// <summary>
        /// Prints directly when direktYazdir is set; otherwise it opens the preview dialog.
        /// </summary>
        private void tasarimYazdir(PrintTool printTool)
        {
            if (direktYazdir)
                printTool.Print();
            else
                printTool.ShowPreviewDialog();
        }
        /// <summary>
        /// Maps the operation type to its layout subfolder: 100, 101, 110 and 111 get the names
        /// below, and any other value gets an empty string.
        /// </summary>
        private string klasorGetir(int islemTuru)
        {
            string sonuc = "";
            if (islemTuru == 100)
            {
                sonuc = "BilgiFisi";
            }
            else if (islemTuru == 101)
            {
                sonuc = "Fatura";
            }
            else if (islemTuru == 110)
            {
                sonuc = "Muayene";
            }
            else if (islemTuru == 111)
            {
                sonuc = "Test";
            }
            return sonuc;
        }

        /// <summary>
        /// Spells an amount in Turkish capitals, lira first and then kuruş. Trace for 1250.75: the
        /// digits become 000000000000001250 and 75. The groups give BİRBİN, shortened to BİN, and
        /// İKİYÜZELLİ. The result is BİNİKİYÜZELLİ TL YETMİŞBEŞ Kr.
        /// </summary>
        private string yaziyaCevir(decimal tutar)
        {

            // Fixed at two decimals. Replacing '.' with ',' gives a comma separator whether the
            // current culture formats with a dot or a comma.
            string NumericValue = tutar.ToString("F2").Replace('.', ',');

            string Lira = NumericValue.Substring(0, NumericValue.IndexOf(','));
            String Kurus = NumericValue.Substring(NumericValue.IndexOf(',') + 1, 2);
            string Metin = "";
            string[] Birler = { "", "BİR", "İKİ", "Üç", "DÖRT", "BEŞ", "ALTI", "YEDİ", "SEKİZ", "DOKUZ" };
            string[] Onlar = { "", "ON", "YİRMİ", "OTUZ", "KIRK", "ELLİ", "ALTMIŞ", "YETMİŞ", "SEKSEN", "DOKSAN" };
            string[] Ust = { "KATRİLYON", "TRİLYON", "MİLYAR", "MİLYON", "BİN", "" };
            int _UstSayisi = 6;
            // Padded to 18 digits so the loop can read six 3-digit groups, each matched by index
            // to a scale word in Ust, from KATRİLYON down to none.
            Lira = Lira.PadLeft(_UstSayisi * 3, '0');
            string Yazi;
            int Uzunluk;

            for (int i = 0; i < _UstSayisi * 3; i += 3)
            {
                Yazi = "";
                // Hundreds digit. BİRYÜZ becomes YÜZ because one hundred is said without BİR.
                if (Lira.Substring(i, 1) != "0") Yazi += Birler[Convert.ToInt32(Lira.Substring(i, 1))] + "YÜZ";
                if (Yazi == "BİRYÜZ")
                    Yazi = "YÜZ";
                Yazi += Onlar[Convert.ToInt32(Lira.Substring(i + 1, 1))];
                Yazi += Birler[Convert.ToInt32(Lira.Substring(i + 2, 1))];

                // The scale word is added only to a non-empty group, so zero groups, such as the
                // thousands in 1000000, leave no word.
                if (Yazi != "") Yazi += Ust[i / 3];

                // One thousand is said BİN, not BİRBİN. Only an exact match is shortened, so a
                // group like 101 thousand keeps its BİR.
                if (Yazi == "BİRBİN")
                    Yazi = "BİN";

                Metin += Yazi;
            }

            // No " TL " is added when the lira part is zero, e.g. 0.50 yields ELLİ Kr.
            if (Metin != "")
                Metin += " TL ";

            Uzunluk = Metin.Length;

            if (Kurus.Substring(0, 1) != "0") Metin += Onlar[Convert.ToInt32(Kurus.Substring(0, 1))];
            if (Kurus.Substring(1, 1) != "0") Metin += Birler[Convert.ToInt32(Kurus.Substring(1, 1))];

            // If no kuruş words were added, SIFIR Kr. is written, so 1250.00 ends in TL SIFIR Kr.
            // and 0 gives only SIFIR Kr.
            if (Metin.Length > Uzunluk)
                Metin += " Kr.";
            else
                Metin += "SIFIR Kr.";

            return Metin;
        }
    }
}
