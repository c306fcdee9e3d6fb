using System;
using System.Collections.Generic;
using System.Data;
using System.Management;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Plugin.Pos.Hugin;
using GmpSampleSim;
using Hugin.POS.CompactPrinter.FP300;
using SuperWebSocket;
using WebSocketSharp;
using System.Globalization;
using Newtonsoft.Json;
using System.IO;
using static OBVOTIX.Entities.FirmaConfig;
using OBREVIK.DorsaRel;
using System.Configuration;
using DevExpress.XtraReports.UI;
using MELVEREX.Entities.Objects;
using MELVEREX;
using PL_WINFORMS.forms;
using PL_WINFORMS.classes;
using System.Resources;
using System.IO.Ports;
using System.Data.SqlClient;
using SiparisDetayView = MELVEREX.Entities.Objects.SiparisDetayView;
namespace PL_WINFORMS
{
    public partial class Service : Form, IBridge
    {
        private void FaturaIrsaliyeYazdirSonIslem(string islemTuru)
        {
            decimal topTutar = 0;
            decimal araToplam = 0;
            decimal genelToplam = 0;
            decimal kdvToplam = 0;
            decimal toplamKdv1 = 0;
            decimal toplamKdv8 = 0;
            decimal toplamKdv18 = 0;
            decimal toplamIskonto = 0;
            decimal matrah1 = 0;
            decimal matrah8 = 0;
            decimal matrah18 = 0;
            List<ToplamKdvGrup> ToplamKdvKategorileri = new List<ToplamKdvGrup>();
            // Lines that match on all fourteen key fields, including price, discounts and VAT, are
            // merged into one. AMOUNT is summed and GRUP_ADET holds how many lines were merged.
            // The field is replaced, so the ungrouped lines are gone after this call.
            siparisDetaylari = siparisDetaylari.GroupBy(c => new { c.DISCOUNT1, c.DISCOUNT2, c.DISCOUNT3, c.STOCKREF, c.STOCK_NAME, c.STOCK_NAME2, c.UNITLINE_CODE, c.UNITLINE_NAME, c.UNIT_BARCODE, c.UOMREF, c.VAT, c.VATINC, c.STOK_KODU, c.PRICE }).Select(gcs => new SiparisDetayView()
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
                UOMREF = gcs.Key.UOMREF,
                VAT = gcs.Key.VAT,
                VATINC = gcs.Key.VATINC,
                PRICE = gcs.Key.PRICE,
                STOK_KODU = gcs.Key.STOK_KODU,
                GRUP_ADET = gcs.Count(),
                AMOUNT = gcs.Sum(a => a.AMOUNT)
            }).ToList();


            for (int i = 0; i < siparisDetaylari.Count; i++)
            {
                SiparisDetayView detay = siparisDetaylari[i];

                decimal adet = decimal.Parse(detay.AMOUNT.ToString());
                decimal kdvOrani = decimal.Parse(detay.VAT.ToString());
                decimal iskonto1 = decimal.Parse(detay.DISCOUNT1.ToString());
                decimal iskonto2 = decimal.Parse(detay.DISCOUNT2.ToString());
                decimal iskonto3 = decimal.Parse(detay.DISCOUNT3.ToString());
                short kdvdahilmi = short.Parse(detay.VATINC.ToString());

                EntFiyat FiyatDetay_ = new OBREVIK.DorsaRel.FiyatIslemleri().FiyatHesapla(detay.PRICE, adet, kdvOrani, iskonto1, iskonto2, iskonto3, 5, kdvdahilmi, 1);
                decimal toplam = Math.Round(FiyatDetay_.TOPLAM, 2);
                decimal aratoplam = Math.Round(FiyatDetay_.ARATOPLAM, 2);
                decimal kdvToplam_ = Math.Round(FiyatDetay_.TOPLAM_KDV, 2);
                decimal genelToplam_ = Math.Round(FiyatDetay_.GENELTOPLAM, 2);
                decimal iskonto = Math.Round(FiyatDetay_.TOPLAM_ISKONTO, 2);
                detay.SATIR_TOPLAM = toplam;
                detay.SATIR_ARA_TOPLAM = aratoplam;
                detay.SATIR_GENEL_TOPLAM = genelToplam_;
                detay.SATIR_ISKONTO_TOPLAM = iskonto;
                detay.SATIR_KDV_TOPLAM = kdvToplam_;
                detay.SATIR_TOPLAM = toplam;

                topTutar += toplam;
                araToplam += aratoplam;
                genelToplam += genelToplam_;
                kdvToplam += kdvToplam_;
                toplamIskonto += iskonto;

                var kategoriSayisi = ToplamKdvKategorileri.ToList().Where(a => a.KDV_ORANI == FiyatDetay_.KDV_ORANI).ToList();
                if (kategoriSayisi.Count > 0)
                {
                    // The per-rate tax adds the unrounded TOPLAM_KDV, while kdvToplam adds the
                    // value rounded per line. The sum of the rate fields can therefore differ from
                    // KdvToplam by a few cents.
                    kategoriSayisi[0].TOPLAM_KDV = kategoriSayisi[0].TOPLAM_KDV + FiyatDetay_.TOPLAM_KDV;
                }
                else
                {
                    ToplamKdvKategorileri.Add(new ToplamKdvGrup()
                    {
                        KDV_ORANI = FiyatDetay_.KDV_ORANI,
                        TOPLAM_KDV = FiyatDetay_.TOPLAM_KDV,
                    });
                }

            }

            for (int i = 0; i < siparisDetaylari.Count; i++)
            {
                SiparisDetayView detay = siparisDetaylari[i];

                decimal adet = decimal.Parse(detay.AMOUNT.ToString());
                decimal kdvOrani = decimal.Parse(detay.VAT.ToString());
                decimal iskonto1 = decimal.Parse(detay.DISCOUNT1.ToString());
                decimal iskonto2 = decimal.Parse(detay.DISCOUNT2.ToString());
                decimal iskonto3 = decimal.Parse(detay.DISCOUNT3.ToString());
                short kdvdahilmi = short.Parse(detay.VATINC.ToString());

                EntFiyat FiyatDetay_ = new OBREVIK.DorsaRel.FiyatIslemleri().FiyatHesapla(detay.PRICE, adet, kdvOrani, iskonto1, iskonto2, iskonto3, 2, kdvdahilmi, 1);
            }

            FaturaDesingerModelCollection model = new FaturaDesingerModelCollection();
            ReportData data = new ReportData();
            data.FaturaBilgi = siparisBaslik;
            foreach (SiparisDetayView item in siparisDetaylari)
            {
                data.FaturaUruns.Add(item);
            }
            foreach (ToplamKdvGrup grup in ToplamKdvKategorileri)
            {
                // The base (matrah) is worked back from the tax as tax * 100 / rate. For example,
                // 36.00 of VAT at rate 18 gives a base of 200.00. Rates other than 1, 8 and 18 get
                // no separate base or tax field, though their tax is still part of kdvToplam.
                if (grup.KDV_ORANI == decimal.One) { toplamKdv1 = grup.TOPLAM_KDV; matrah1 = Math.Round((grup.TOPLAM_KDV * 100) / (decimal)grup.KDV_ORANI, 2); }
                else if (grup.KDV_ORANI == 8) { toplamKdv8 = grup.TOPLAM_KDV; matrah8 = Math.Round((grup.TOPLAM_KDV * 100) / (decimal)grup.KDV_ORANI, 2); }
                else if (grup.KDV_ORANI == 18) { toplamKdv18 = grup.TOPLAM_KDV; matrah18 = Math.Round((grup.TOPLAM_KDV * 100) / (decimal)grup.KDV_ORANI, 2); }
            }

            data.FaturaAltToplamlar = new FaturaAltToplamlar();
            data.FaturaAltToplamlar.AraToplam = araToplam;
            data.FaturaAltToplamlar.GenelToplam = genelToplam;
            data.FaturaAltToplamlar.KdvMatrah1 = matrah1;
            data.FaturaAltToplamlar.KdvMatrah8 = matrah8;
            data.FaturaAltToplamlar.KdvMatrah18 = matrah18;
            data.FaturaAltToplamlar.KdvToplam = kdvToplam;
            data.FaturaAltToplamlar.KdvToplam1 = toplamKdv1;
            data.FaturaAltToplamlar.KdvToplam8 = toplamKdv8;
            data.FaturaAltToplamlar.KdvToplam18 = toplamKdv18;
            data.FaturaAltToplamlar.Toplam = topTutar;
            data.FaturaAltToplamlar.ToplamIskonto = toplamIskonto;
            data.FaturaAltToplamlar.GenelToplamYazi = yaziyaCevir(genelToplam);
            model.Add(data);
            // "Y05F" prints an invoice and "Y05I" a waybill. For any other value the report data
            // is built but nothing is shown, and the order lines are not cleared.
            if (islemTuru == "Y05F")
            {
                XtraReport report = new XtraReport();
                // directory is set in Service_Load, so the form must have loaded before this runs.
                report.LoadLayout(directory + "/Tasarim/Fatura/" + secilenFaturaTasarimi);
                report.DataSource = model;
                report.DataMember = "FaturaUruns";

                ReportPrintTool printTool = new ReportPrintTool(report);
                printTool.ShowPreviewDialog();
                // The order lines are cleared after the preview closes, so the next document
                // starts empty.
                siparisDetaylari = new List<SiparisDetayView>();
            }
            else if (islemTuru == "Y05I")
            {
                XtraReport report = new XtraReport();
                report.LoadLayout(directory + "/Tasarim/Irsaliye/" + secilenIrsaliyeTasarimi);
                report.DataSource = model;
                report.DataMember = "FaturaUruns";

                ReportPrintTool printTool = new ReportPrintTool(report);
                printTool.ShowPreviewDialog();
                siparisDetaylari = new List<SiparisDetayView>();
            }
        }
        private void BelgeBaslat()
        {
            // YAZARKASA selects the register driver. "1" uses the Hugin printer object and "3"
            // uses the ticket API. Any other value makes this method do nothing.
            string yazarKasaSecimi = ConfigurationManager.AppSettings["YAZARKASA"];
            if (yazarKasaSecimi == "1")
            {
                try
                {
                    CPResponse cPResponse_ = new CPResponse(Printer.PrintDocumentHeader());
                    if (cPResponse_.ErrorCode == 0)
                    {
                        Log("FİŞ NO".PadRight(12, ' ') + ":" + cPResponse_.GetNextParam());
                    }
                }
                catch (Exception e)
                {
                    HataYakala.exYaz(e);
                    Log("İŞLEM BAŞARISIZ: " + e.Message);
                }
            }
            else if (yazarKasaSecimi == "3")
            {
                // The command list and item total are reset before the ticket opens, so the
                // payment gap check in OdenecekTutarYaz starts from zero for each receipt.
                komutListesi = new List<komut>();
                urunToplami = decimal.Zero;
                uint nErrorCode_ = StartTicket(TTicketType.TProcessSale);

                // On error 0x0915 the start handler is run and the ticket start is tried once
                // more. Only the second attempt's code goes to HandleErrorCode.
                if (nErrorCode_ == 0x0915)
                {
                    btnBaslat_Click(null, null);
                    nErrorCode_ = StartTicket(TTicketType.TProcessSale);
                    HandleErrorCode(nErrorCode_);
                }
            }
        }

        private void KalemYaz(decimal adet, decimal fiyat, string stokAdi, string barkod, double kdvOrani, string birimAdi)
        {
            try
            {
                // The running item total rounds quantity to 3 places and price to 2, then rounds
                // the product to 2. Decimal Math.Round uses banker's rounding: 2.5 * 3.333 becomes
                // 2.5 * 3.33 = 8.325, which rounds to 8.32. OdenecekTutarYaz compares payments
                // against this total.
                urunToplami += Math.Round(Math.Round(adet, 3) * Math.Round(fiyat, 2), 2);
                string yazarKasaSecimi = ConfigurationManager.AppSettings["YAZARKASA"];
                if (yazarKasaSecimi == "1")
                {
                    int nSubReceiptId_ = 0;
                    decimal dPrice_ = Math.Round(fiyat, 2);
                    int nUserDefined_ = -1;

                    // Printer VAT slots: rate 0 goes to slot 1, rate 1 to slot 2, rate 8 to slot
                    // 3, and every other rate to slot 4.
                    int vatRate = 4;
                    if (kdvOrani == 0)
                        vatRate = 1;
                    else if (kdvOrani == 1)
                        vatRate = 2;
                    else if (kdvOrani == 8)
                        vatRate = 3;
                    else
                        vatRate = 4;

                    // Only an empty barcode is replaced. The substitute is the first 13 of a new
                    // GUID's 32 hex digits, so it differs on every call.
                    if (barkod == "") { barkod = Guid.NewGuid().ToString("N").Substring(0, 13); }
                    CPResponse cPResponse_ = new CPResponse(Printer.PrintItem(nSubReceiptId_, adet, dPrice_, FixTurkishUpperCase(stokAdi), barkod, vatRate, nUserDefined_));
                    if (cPResponse_.ErrorCode == 0)
                    {
                        Log(string.Format("ARATOPLAM".PadRight(12, ' ') + ":{0}", cPResponse_.GetNextParam()));
                    }
                }
                else if (yazarKasaSecimi == "3")
                {
                    int nDept = 1;
                    // If CurrentInterface has no entry, TryGetValue leaves the array null and
                    // ToList throws. The catch below then logs the failure.
                    TransactionDepartmentList.TryGetValue(CurrentInterface, out ST_DEPARTMENT[] transactionDepartmentClerk);
                    TransactionTaxRateList.TryGetValue(CurrentInterface, out ST_TAX_RATE[] transactionTaxRate);
                    // Tax rates are held as the percentage times 100, so 8 is matched against 800.
                    // The department chosen is the first one whose tax index points at that rate.
                    var taxIndex = transactionTaxRate.ToList().FindIndex(a => a.taxRate == kdvOrani * 100);
                    nDept = transactionDepartmentClerk.ToList().FindIndex(a => a.u8TaxIndex == taxIndex);
                    string productName_ = FixTurkishUpperCase(stokAdi);
                    DepartmentSale(nDept, fiyat, adet, productName_, "", birimAdi);
                }
            }
            catch (Exception e)
            {
                HataYakala.exYaz(e);
                Log("İŞLEM BAŞARISIZ: " + e.Message);
            }
        }
        private void AraToplamBas()
        {
            string yazarKasaSecimi = ConfigurationManager.AppSettings["YAZARKASA"];
            if (yazarKasaSecimi == "1")
            {
                try
                {
                    CPResponse cPResponse_ = new CPResponse(Printer.PrintSubtotal(false));
                    if (cPResponse_.ErrorCode == 0)
                    {
                        Log(string.Format("ARATOPLAM".PadRight(12, ' ') + ":{0}", cPResponse_.GetNextParam()));
                        Log(string.Format("ÖDEME TOPLAMI".PadRight(12, ' ') + ":{0}", cPResponse_.GetNextParam()));
                    }
                }
                catch (Exception e)
                {
                    HataYakala.exYaz(e);
                    Log("İŞLEM BAŞARISIZ: " + e.Message);
                }
            }
            else if (yazarKasaSecimi == "3")
            {
                try
                {
                    // Under driver 3, the batch run happens at subtotal time. A failure is only
                    // written to the error log, not to the screen log.
                    TopluIslemBaslat();
                }
                catch (Exception e)
                {
                    HataYakala.exYaz(e);
                }
            }
        }
        private void OdenecekTutarYaz(decimal toplamTutar, int paymentType, string banka)
        {
            // The amount, type and bank are stored before the try, so they are kept even when
            // printing fails.
            topTutar = toplamTutar;
            payType = paymentType;
            bank = banka;
            try
            {
                string yazarKasaSecimi = ConfigurationManager.AppSettings["YAZARKASA"];
                if (yazarKasaSecimi == "1")
                {
                    int nPaymentId = -1;
                    CPResponse cPResponse_ = new CPResponse(Printer.PrintPayment(paymentType, nPaymentId, toplamTutar));
                    if (cPResponse_.ErrorCode == 0)
                    {
                        Log(string.Format("ARATOPLAM".PadRight(12, ' ') + ":{0}", cPResponse_.GetNextParam()));
                        Log(string.Format("ÖDEME TOPLAMI".PadRight(12, ' ') + ":{0}", cPResponse_.GetNextParam()));
                    }

                    // The session is told about the payment whenever it exists, whatever error
                    // code the printer returned.
                    if (oturum != null)
                        oturum.Send("odeme|||1");
                }
                else if (yazarKasaSecimi == "3")
                {
                    odenenTutar += toplamTutar;
                    // A gap of less than one unit in either direction between the item total and
                    // everything paid so far is added to this payment, so the receipt closes
                    // without a small remainder. For example, items 100.37 and 100.00 paid gives a
                    // gap of 0.37, and 100.37 is sent. odenenTutar was already raised by the
                    // unadjusted amount, so it stays at 100.00.
                    if (urunToplami - odenenTutar < decimal.One && urunToplami - odenenTutar > decimal.MinusOne)
                    {
                        toplamTutar += urunToplami - odenenTutar;
                    }
                    // Payment type 0 is cash, 1 is credit through the given bank, and 99 is cash
                    // with the flag set. Other types send nothing.
                    if (paymentType == 0)
                    {
                        nakitOdeme(toplamTutar, false);
                    }
                    else if (paymentType == 1)
                    {
                        krediOdeme(toplamTutar, banka);
                    }
                    else if (paymentType == 99)
                    {
                        nakitOdeme(toplamTutar, true);
                    }
                }
            }
            catch (Exception e)
            {
                HataYakala.exYaz(e);
                Log("İŞLEM BAŞARISIZ: " + e.Message);
            }
        }
        /// <summary>
        /// Only driver 1 has a close step here.
        /// </summary>
        private void BelgeKapat()
        {
            string yazarKasaSecimi = ConfigurationManager.AppSettings["YAZARKASA"];
            if (yazarKasaSecimi == "1")
            {
                try
                {
                    CPResponse cPResponse_ = new CPResponse(Printer.CloseReceipt(true));
                    if (cPResponse_.ErrorCode == 0)
                    {
                        Log("FİŞ NO".PadRight(12, ' ') + ":" + cPResponse_.GetNextParam());
                    }
                }
                catch (Exception e)
                {
                    HataYakala.exYaz(e);
                    Log("İŞLEM BAŞARISIZ: " + e.Message);
                }
            }
        }

        /// <summary>
        /// Prints a complete cash receipt through driver 1 without checking YAZARKASA. Each step
        /// has its own try, so one failed item or step does not stop the rest.
        /// </summary>
        private void SatisIslemi(List<SiparisDetayView> siparisDetaylari)
        {
            decimal topTutar = 0;
            foreach (SiparisDetayView detay in siparisDetaylari)
            {

                int nSubReceiptId_ = 0;
                decimal dPrice_ = decimal.Parse(detay.AMOUNT.ToString());
                decimal dQty_ = Math.Round(detay.PRICE, 2);
                int nUserDefined_ = -1;
                decimal kdv_ = decimal.Parse(detay.VAT.ToString());
                int vatRate = kdv_ == 0 ? 1 : kdv_ == 1 ? 2 : kdv_ == 8 ? 3 : 4;

                // The payment sum uses AMOUNT unrounded and PRICE rounded to 2 places.
                decimal tut = dPrice_ * dQty_;
                topTutar += tut;

                try
                {
                    CPResponse cPResponse_ = new CPResponse(Printer.PrintItem(nSubReceiptId_, dPrice_, dQty_, FixTurkishUpperCase(detay.STOCK_NAME), detay.UNIT_BARCODE, vatRate, nUserDefined_));
                    if (cPResponse_.ErrorCode == 0)
                    {
                        Log(string.Format("ARATOPLAM".PadRight(12, ' ') + ":{0}", cPResponse_.GetNextParam()));
                    }

                }
                catch (Exception e)
                {
                    Log("İŞLEM BAŞARISIZ: " + e.Message);
                }
            }
            try
            {
                CPResponse cPResponse_ = new CPResponse(Printer.PrintSubtotal(false));
                if (cPResponse_.ErrorCode == 0)
                {
                    Log(string.Format("ARATOPLAM".PadRight(12, ' ') + ":{0}", cPResponse_.GetNextParam()));
                    Log(string.Format("ÖDEME TOPLAMI".PadRight(12, ' ') + ":{0}", cPResponse_.GetNextParam()));
                }
            }
            catch (Exception e)
            {
                Log("İŞLEM BAŞARISIZ: " + e.Message);
            }
            try
            {
                int nPaymentId = -1;
                int nPaymentType = 0;
                CPResponse cPResponse_ = new CPResponse(Printer.PrintPayment(nPaymentType, nPaymentId, topTutar));
                if (cPResponse_.ErrorCode == 0)
                {
                    Log(string.Format("ARATOPLAM".PadRight(12, ' ') + ":{0}", cPResponse_.GetNextParam()));
                    Log(string.Format("ÖDEME TOPLAMI".PadRight(12, ' ') + ":{0}", cPResponse_.GetNextParam()));
                }
            }
            catch (Exception e)
            {
                Log("İŞLEM BAŞARISIZ: " + e.Message);
            }
            try
            {
                CPResponse cPResponse_ = new CPResponse(Printer.CloseReceipt(true));
                if (cPResponse_.ErrorCode == 0)
                {
                    Log("FİŞ NO".PadRight(12, ' ') + ":" + cPResponse_.GetNextParam());
                }
            }
            catch (Exception e)
            {
                Log("İŞLEM BAŞARISIZ: " + e.Message);
            }
        }
        private void MatchExDevice()
        {
            SetFiscalId(FISCAL_ID);
            DeviceInfo info = new DeviceInfo();
            info.Brand = "HUGIN";
            info.IP = IPAddress.Parse(IP_ADDR);
            info.IPProtocol = IPProtocol.TCP;
            info.Model = "HUGIN COMPACT";
            info.Port = Convert.ToInt32(TCP_PORT);
            // The terminal number is zero-padded to 8 characters, so "1234" becomes "00001234".
            info.TerminalNo = FISCAL_ID.PadLeft(8, '0');
            // The version is the executable's last write date in the current culture's short date
            // format, so it changes whenever the file is rebuilt or copied.
            info.Version = new FileInfo(Assembly.GetExecutingAssembly().Location).LastWriteTime.ToShortDateString();
            // The serial sent to the device is the first 8 upper-case hex digits of the MD5 of the
            // motherboard serial. It stays the same on one machine and differs between machines.
            info.SerialNum = CreateMD5(GetMBId()).Substring(0, 8);
            if (conn.IsOpen)
            {
                // Once matched, a later call only rebinds the communication object and skips the
                // connect handshake.
                if (isMatchedBefore)
                {
                    Printer.SetCommObject(conn.ToObject());
                }
                else
                {
                    try
                    {
                        Printer = new CompactPrinter();
                        Printer.FiscalRegisterNo = FISCAL_ID;
                        if (!Printer.Connect(conn.ToObject(), info))
                        {
                            Log("EŞLEME YAPILAMADI");
                            return;
                        }
                        // The connection takes on the printer's buffer size before the comm object
                        // is bound to the printer.
                        if (Printer.PrinterBufferSize != conn.BufferSize)
                        {
                            conn.BufferSize = Printer.PrinterBufferSize;
                        }
                        Printer.SetCommObject(conn.ToObject());
                        isMatchedBefore = true;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Returns the serial of the last baseboard WMI reports, or an empty string when it reports
        /// none.
        /// </summary>
        public static string GetMBId()
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard");
            ManagementObjectCollection information = searcher.Get();
            string SerialNumber = "";
            foreach (ManagementObject obj in information)
            {
                SerialNumber = (string)obj["SerialNumber"];
            }
            return SerialNumber;
        }

        /// <summary>
        /// Returns the MD5 as 32 upper-case hex characters. ASCII encoding turns every non-ASCII
        /// character into '?' before hashing.
        /// </summary>
        public static string CreateMD5(string input)
        {
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
                byte[] hashBytes = md5.ComputeHash(inputBytes);
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hashBytes.Length; i++)
                {
                    sb.Append(hashBytes[i].ToString("X2"));
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// ToUpper follows the thread culture, so the culture is switched to tr-TR to turn 'i' into
        /// 'İ' and 'ı' into 'I'. The caller's culture is put back afterwards.
        /// </summary>
        private string FixTurkishUpperCase(string text)
        {
            CultureInfo existCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            CultureInfo trCulture = new CultureInfo("tr-TR");
            System.Threading.Thread.CurrentThread.CurrentCulture = trCulture;
            string returnValue = text.ToUpper();
            System.Threading.Thread.CurrentThread.CurrentCulture = existCulture;
            return returnValue;
        }
        private void btnTestSatisi_Click(object sender, EventArgs e)
        {
            nakitOdeme(decimal.Zero, true);
        }

        /// <summary>
        /// Each line of Add-ons.ini that starts with '-' hides the tab it names. All hyphens are
        /// stripped, so "-LOGO" and "--LOGO" act the same. Other lines are ignored. If the file is
        /// missing, the error is logged and every tab stays visible.
        /// </summary>
        private void TabAyarla()
        {

            try
            {
                string path = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                path += "\\Add-ons.ini";
                FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
                StreamReader streamReader = new StreamReader(fileStream);
                string strLine = streamReader.ReadLine();
                int i = 0;

                while (strLine != null)
                {
                    i++;
                    if (strLine.StartsWith("-"))
                    {
                        strLine = strLine.Replace("-", "");
                        if (strLine == "TASARIM")
                        {
                            tabTasarim.Parent = null;
                        }
                        else if (strLine == "LOGO")
                        {
                            tabLogo.Parent = null;
                        }
                        else if (strLine == "YAZARKASA")
                        {
                            tabYazarkasa.Parent = null;
                        }

                        else if (strLine == "VELVETRA")
                        {
                            tabPVelvetra.Parent = null;
                        }

                        else if (strLine == "NCR")
                        {
                            tabNCR.Parent = null;
                        }

                    }
                    strLine = streamReader.ReadLine();
                }
                streamReader.Close();
                fileStream.Close();
            }
            catch (Exception ex)
            {
                HataYakala.exYaz(ex);
            }
        }

        private void Service_Load(object sender, EventArgs e)
        {
            // Tabs are hidden before anything else, so a failure further down still leaves them
            // set.
            TabAyarla();
            #region constr doldurma Işlemleri 

            try
            {
                constrDoldur();
            }
            catch (Exception exp)
            {
                MessageBox.Show(JsonConvert.SerializeObject(exp));
            }
            #endregion

            #region headerdan atılan son constr lar için set işlemleri
            // int.Parse throws if any of these settings is missing or not a number, and that stops
            // the rest of the load.
            ConnectionType = int.Parse(ConfigurationManager.AppSettings["ConnectionType"]);
            IP_ADDR = ConfigurationManager.AppSettings["IP_ADDR"];
            TCP_PORT = int.Parse(ConfigurationManager.AppSettings["TCP_PORT"]);
            SERIAL_PORT = ConfigurationManager.AppSettings["SERIAL_PORT"];
            BAUD_RATE = int.Parse(ConfigurationManager.AppSettings["BAUD_RATE"]);
            FISCAL_ID = ConfigurationManager.AppSettings["FISCAL_ID"];
            fiscalId = ConfigurationManager.AppSettings["FISCAL_ID"];
            AktifPortlar();
            TeraziOlustur();
            ayar.BELGE_YAZICI_DURUMU = 1;
            ayar.FIS_YAZICI_DURUMU = 0;
            ayar.YAZARKASA_POS_YAZICI_DURUMU = 0;
            #endregion

            #region Tasarım Dolduralacak kısım

            #region faturayı doldur
            // Each design folder is created if missing, and the first file found is preselected.
            // An empty folder leaves its combo box with no selection.
            directory = AppDomain.CurrentDomain.BaseDirectory;
            DirectoryInfo d = new DirectoryInfo(directory + "/Tasarim/Fatura");
            if (!d.Exists) d.Create();
            FileInfo[] files = d.GetFiles();

            foreach (FileInfo file in files)
            {
                cmbFaturaTasarimlari.Items.Add(file.Name);
            }
            if (files.Length > 0)
            {
                cmbFaturaTasarimlari.SelectedIndex = 0;
            }
            #endregion

            #region irsaliyeyi doldur
            d = new DirectoryInfo(directory + "/Tasarim/Irsaliye");
            if (!d.Exists) d.Create();
            FileInfo[] files1 = d.GetFiles();
            foreach (FileInfo file in files1)
            {
                cmbIrsaliyeTasarimlari.Items.Add(file.Name);
            }
            if (files1.Length > 0)
            {
                cmbIrsaliyeTasarimlari.SelectedIndex = 0;
            }
            #endregion

            #region mal teslim fisini doldur
            d = new DirectoryInfo(directory + "/Tasarim/MalTeslimFisi");
            if (!d.Exists) d.Create();
            FileInfo[] files2 = d.GetFiles();
            foreach (FileInfo file in files2)
            {
                cmbMalTeslimFisiTasarimi.Items.Add(file.Name);
            }
            if (files2.Length > 0)
            {
                cmbMalTeslimFisiTasarimi.SelectedIndex = 0;
            }
            #endregion

            #region BİLGİ FİŞİ TASARIM
            d = new DirectoryInfo(directory + "/Tasarim/BilgiFisi");
            if (!d.Exists) d.Create();
            FileInfo[] files3 = d.GetFiles();
            foreach (FileInfo file in files3)
            {
                cmbBilgiFisi.Items.Add(file.Name);
            }
            if (files3.Length > 0)
            {
                cmbBilgiFisi.SelectedIndex = 0;
            }
            #endregion

            #region DÖLÜM OPERASYON TASARIM
            d = new DirectoryInfo(directory + "/Tasarim/DolumOperasyonu");
            if (!d.Exists) d.Create();
            FileInfo[] files4 = d.GetFiles();
            foreach (FileInfo file in files4)
            {
                comboBox1.Items.Add(file.Name);
            }
            if (files4.Length > 0)
            {
                comboBox1.SelectedIndex = 0;
            }
            #endregion

            #endregion

        }

        public void constrDoldur()
        {
            try
            {
                // With one company under this registry key it is used directly. With several, the
                // user picks one in a dialog. The connection string is built only when it is still
                // empty.
                var registrySettings = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Renvatec\\M320 Logo Saha Satis Yönetimi");
                if (registrySettings != null && registrySettings.GetSubKeyNames().Length > 0)
                {
                    string firma = "";
                    if (registrySettings.GetSubKeyNames().Length == 1)
                    {
                        firma = registrySettings.GetSubKeyNames()[0];
                    }
                    else
                    {
                        FirmaSec fs = new FirmaSec(registrySettings.GetSubKeyNames());
                        fs.ShowDialog();
                        firma = fs.SecilenFirma;
                    }
                    BaseRepository.firma = firma;
                    if (BaseRepository.conStr == string.Empty)
                        BaseRepository.conStrDoldur();
                }
                else
                {

                    // Without the registry key, the company code comes from the FirmaBilgi JSON
                    // file unless it is already set. The encrypted config file for that company is
                    // then decrypted into the connection settings.
                    if (BaseRepository.firma == string.Empty || BaseRepository.firma == null)
                    {
                        string firmaBilgi = File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "/AppFiles/Firma/FirmaBilgi");
                        FirmaBilgi bilgi = JsonConvert.DeserializeObject<FirmaBilgi>(firmaBilgi);
                        BaseRepository.firma = bilgi.FirmaKodu;
                    }
                    var config = File.ReadAllText("c:\\M320\\" + BaseRepository.firma + "\\config", Encoding.UTF8);
                    DalCrypto crpyto = new DalCrypto();
                    var deSerializedMessageString = crpyto.DecryptString(config);
                    BaseRepository.firmaConfig = JsonConvert.DeserializeObject<Parametre>(deSerializedMessageString);
                    BaseRepository.conStr = BaseRepository.ConStrBuilder("System.Data.SqlClient", BaseRepository.firmaConfig.VeritabaniAdresi, BaseRepository.firmaConfig.VeritabaniAdi, BaseRepository.firmaConfig.VeritabaniKullaniciAdi, BaseRepository.firmaConfig.VeritabaniSifre, "");
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown as serialized JSON and otherwise swallowed, so the caller
                // continues with whatever connection string is already set.
                MessageBox.Show(JsonConvert.SerializeObject(ex));
            }
        }

        public void BelgeYazdir()
        {
        }
    }
}
