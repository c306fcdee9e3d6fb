/*
 * Handles each text message from the WebSocket client. The message is split on "|||" into a
 * command code and its fields, and the matching branch runs. Codes P01, 02, 03, 04 and 05 drive
 * the fiscal receipt through BelgeBaslat, KalemYaz, AraToplamBas, OdenecekTutarYaz and BelgeKapat,
 * but only while the total set by an "01" message is within ayar.FATURA_YAZDIRMA_ALT_LIMIT or the
 * YAZARKASA setting is "3". Y-prefixed codes work in two phases: Y01 and the Y02 variants fill the
 * form's shared header and line lists, and a later Y05 variant groups those lines, binds them to a
 * DevExpress layout and shows a modal preview. Other codes cancel pending lists, print filling
 * reports or tube barcodes, list printers and designs, or relay text to the display server. State
 * lives in form fields between messages, so the header and lines must arrive before their print
 * command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SuperWebSocket;


using MELVEREX.Entities.Objects;
using static MELVEREX.Entities.Objects.MalTeslimFisi;
using System.Globalization;



using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using MELVEREX.Model;
using OBREVIK.View.VELVETRA;
using System.Linq.Expressions;
using OBREVIK.DorsaRel;
using MELVEREX.Entities;
using System.Data.SqlClient;
using PL_WINFORMS.classes;
using PL_WINFORMS.barkod;
using System.Management;
using Hugin.POS;
using System.IO;
using System.Configuration;
using Newtonsoft.Json.Linq;

using Hugin.POS.CompactPrinter;
using Hugin.POS.CompactPrinter.FP300;
using Newtonsoft.Json;
using OBREVIK.VELVETRA;
using Plugin.Pos.Hugin;

namespace PL_WINFORMS
{
    public partial class Service : Form, IBridge
    {

        private void appServer_NewMessageReceived(WebSocketSession session, string message)
        {
            // The latest session is kept in the form field, so the "odeme|||2" reply below goes to
            // whichever client sent the most recent message.
            oturum = session;
            // Every raw message is passed to HataYakala.exYaz before any parsing, including
            // messages that later fail to parse.
            OBREVIK.DorsaRel.HataYakala.exYaz(message);
            // StringSplitOptions.None keeps empty fields, so each value stays at a fixed index.
            // For example, "04|||12.50||||||" splits into "04", "12.50", "" and "".
            string[] mesajArray = message.Split(new string[] { "|||" }, StringSplitOptions.None);
            if (mesajArray[0] == "01")
            {
                // genelToplam is a form field, so the value set here lasts across messages and
                // gates every later fiscal command until another "01" arrives. Only the invariant
                // culture is used, so "150.75" parses as 150.75 whatever the machine locale.
                genelToplam = decimal.Parse(mesajArray[1], CultureInfo.InvariantCulture);
            }
            // The fiscal branch runs when the stored total is at or below the configured limit, or
            // when YAZARKASA is "3", which bypasses the limit. Otherwise every message gets the
            // reply "odeme|||2", Y-prefixed ones included. The Y-branch dispatch further down runs
            // in either case.
            if (genelToplam <= ayar.FATURA_YAZDIRMA_ALT_LIMIT || ConfigurationManager.AppSettings["YAZARKASA"] == "3")
            {
                if (!mesajArray[0].StartsWith("Y"))
                {
                    // With YAZARKASA set to "1", each non-Y message waits 500 ms on the calling
                    // thread before it reaches the fiscal device calls.
                    if (ConfigurationManager.AppSettings["YAZARKASA"] == "1")
                    {
                        System.Threading.Thread.Sleep(500);
                    }
                }

                if (mesajArray[0] == "P01") //belge başlat
                {
                    // Starting a document also resets the paid amount to zero and sets
                    // odemeAlinacak, so payment tracking begins fresh for each receipt.
                    BelgeBaslat();
                    odenenTutar = new decimal(0);
                    odemeAlinacak = true;
                }
                else if (mesajArray[0] == "02") //satır
                {
                    // siparisNo is parsed, which still rejects a non-numeric field, but the value
                    // is not passed on to KalemYaz.
                    int siparisNo = int.Parse(mesajArray[1]);
                    // Quantity and unit price are rounded to 2 places before any VAT or discount
                    // is applied. For example, 1.005 rounds to 1.00 under the default banker's
                    // rounding.
                    decimal miktar = Math.Round(decimal.Parse(mesajArray[2], CultureInfo.InvariantCulture), 2);
                    decimal fiyat = Math.Round(decimal.Parse(mesajArray[3], CultureInfo.InvariantCulture), 2);
                    string stokAdi = mesajArray[4];
                    string barkod = mesajArray[5];
                    double kdv = double.Parse(mesajArray[6], CultureInfo.InvariantCulture);
                    double iskonto1 = double.Parse(mesajArray[7], CultureInfo.InvariantCulture);
                    double iskonto2 = double.Parse(mesajArray[8], CultureInfo.InvariantCulture);
                    double iskonto3 = double.Parse(mesajArray[9], CultureInfo.InvariantCulture);
                    string birimAdi = mesajArray[10];
                    short kdvDahil = short.Parse(mesajArray[11]);


                    // kdvDahil 0 means the incoming price excludes VAT, so VAT is added first and
                    // then the three discounts are applied in sequence. For example, price 100,
                    // VAT 18 and discount1 10 give 100 × 1.18 = 118, then 118 × 0.90 = 106.2.
                    if (kdvDahil == 0)
                    {
                        // The double-to-decimal step goes through ToString and Parse in the
                        // current culture on both sides, so the round trip stays consistent under
                        // any locale.
                        fiyat = fiyat * (decimal.One + (decimal.Parse(kdv.ToString()) / 100));
                        fiyat = fiyat * (decimal.One - (decimal.Parse(iskonto1.ToString()) / 100));
                        fiyat = fiyat * (decimal.One - (decimal.Parse(iskonto2.ToString()) / 100));
                        fiyat = fiyat * (decimal.One - (decimal.Parse(iskonto3.ToString()) / 100));
                    }
                    else
                    {
                        fiyat = fiyat * (decimal.One - (decimal.Parse(iskonto1.ToString()) / 100));
                        fiyat = fiyat * (decimal.One - (decimal.Parse(iskonto2.ToString()) / 100));
                        fiyat = fiyat * (decimal.One - (decimal.Parse(iskonto3.ToString()) / 100));
                    }
                    // The price passed to the fiscal line is unrounded after the multiplications,
                    // so any rounding beyond this point is left to KalemYaz.
                    KalemYaz(miktar, fiyat, stokAdi, barkod, kdv, birimAdi);
                }
                else if (mesajArray[0] == "03") //araToplam
                {
                    AraToplamBas();
                }
                else if (mesajArray[0] == "04") //odeme
                {
                    // The paid amount is rounded with MidpointRounding.ToEven. For example, 10.005
                    // becomes 10.00 and 10.015 becomes 10.02.
                    decimal meblat1 = decimal.Parse(mesajArray[1], CultureInfo.InvariantCulture);
                   meblat1 = Math.Round(meblat1, 2, MidpointRounding.ToEven);
                    int odemeTipi2 = 0;
                    string aciklama3 = "";
                    // When only the amount is sent, the payment type stays 0 and the description
                    // stays empty. A fourth field is read only if the array has at least four
                    // elements.
                    if (mesajArray.Length > 2)
                    {
                        odemeTipi2 = mesajArray[2] == null ? 0 : int.Parse(mesajArray[2]);
                        aciklama3 = mesajArray.Length < 4 || mesajArray[3] == null ? "" : mesajArray[3];
                    }
                    OdenecekTutarYaz(meblat1, odemeTipi2, aciklama3);

                }
                else if (mesajArray[0] == "05") //belge kapat
                {
                    BelgeKapat();
                }
            }
            else
            {
                // This path is reached when the total exceeds the limit and YAZARKASA is not "3".
                // The client is told via "odeme|||2" and no fiscal call is made.
                if (oturum !=null) oturum.Send("odeme|||2");
            }

            if (mesajArray[0] == "Y01")
            {//satir yazdir1 
                // Y01 starts a new delivery, waybill or ADR document. The three line lists are
                // cleared here, but siparisDetaylari is not; only the Y05 branch clears it.
                malTeslimFisleri = new List<MalTeslimFisiKalemler>();
                irsaliyeKalemleri = new List<MalTeslimFisiKalemler>();
                adrKalemleri = new List<MalTeslimFisiKalemler>();
                siparisBaslik.FICHENO = mesajArray[1];
                siparisBaslik.CARI_KODU = mesajArray[2];
                siparisBaslik.CLCARD_DEFINITION = mesajArray[3];
                siparisBaslik.TAXNR = mesajArray[4];
                siparisBaslik.TAXOFFICE = mesajArray[5];
                siparisBaslik.TCKNO = mesajArray[6];
                siparisBaslik.TELNRS1 = mesajArray[7];
                siparisBaslik.TELNRS2 = mesajArray[8];
                siparisBaslik.ADDR1 = mesajArray[9];
                siparisBaslik.ADDR2 = mesajArray[10];
                siparisBaslik.CITY = mesajArray[11];
                siparisBaslik.EMAILADDR = mesajArray[12];
                siparisBaslik.FAXNR = mesajArray[13];
                // Fields 14 to 16 are optional, so shorter header messages from older senders
                // still parse. Missing fields leave TOWN and CLCARD_DEFINITION2 with their
                // previous values.
                if (mesajArray.Length > 14) siparisBaslik.TOWN = mesajArray[14];
                if (mesajArray.Length > 15) siparisBaslik.CLCARD_DEFINITION2 = mesajArray[15];
                // Balance becomes null when field 16 is absent or is the literal text "null".
                // Otherwise it is parsed invariantly and rounded to 2 places, so "1234.567"
                // becomes 1234.57.
                if (mesajArray.Length > 16 && mesajArray[16] != "null") siparisBaslik.BAKIYE = Math.Round(decimal.Parse(mesajArray[16], CultureInfo.InvariantCulture), 2); else siparisBaslik.BAKIYE = null; 
            }
            else if (mesajArray[0] == "Y02")
            {//satir yazdır 2
                int siparisNo = int.Parse(mesajArray[1]);
                // Unlike the fiscal "02" line, Y02 keeps up to 10 decimal places, so printed slips
                // can show more precision than the receipt.
                decimal miktar = Math.Round(decimal.Parse(mesajArray[2], CultureInfo.InvariantCulture), 10);
                decimal fiyat = Math.Round(decimal.Parse(mesajArray[3], CultureInfo.InvariantCulture), 10);
                string stokAdi = mesajArray[4];
                string barkod = mesajArray[5];
                double kdv = Math.Round(double.Parse(mesajArray[6], CultureInfo.InvariantCulture), 2);
                double iskonto1 = Math.Round(double.Parse(mesajArray[7], CultureInfo.InvariantCulture), 10);
                double iskonto2 = Math.Round(double.Parse(mesajArray[8], CultureInfo.InvariantCulture), 10);
                double iskonto3 = Math.Round(double.Parse(mesajArray[9], CultureInfo.InvariantCulture), 10);
                string birimAdi = mesajArray[10];
                short kdvDahil = short.Parse(mesajArray[11]);

                SiparisDetayView siparisDetay = new SiparisDetayView();
                siparisDetay.ORDFICHEREF = siparisNo;
                siparisDetay.AMOUNT = miktar;
                siparisDetay.PRICE = fiyat;
                siparisDetay.STOCK_NAME = stokAdi;
                siparisDetay.UNIT_BARCODE = barkod;
                siparisDetay.VAT = kdv;
                siparisDetay.DISCOUNT1 = iskonto1;
                siparisDetay.DISCOUNT2 = iskonto2;
                siparisDetay.DISCOUNT3 = iskonto3;
                siparisDetay.UNITLINE_NAME = birimAdi;
                siparisDetay.VATINC = kdvDahil;
                siparisDetay.STOK_KODU = mesajArray[12];
                // Each line copies the header's current balance and customer name, so Y01 must be
                // processed before its Y02 lines for these columns to be filled.
                siparisDetay.CARI_DEBIT = siparisBaslik.BAKIYE;
                siparisDetay.CARI = siparisBaslik.CLCARD_DEFINITION;
                siparisDetaylari.Add(siparisDetay);
                // These report parameters are overwritten on every line, so the printed slip shows
                // the last line's order number and the time that line arrived.
                fis.Parameters["FisNo"].Value = siparisNo.ToString();
                fis.Parameters["Tarih"].Value = DateTime.Now;
            }
            else if (mesajArray[0] == "Y02ONL")
            {//satir yazdır 2
                int faturaID = int.Parse(mesajArray[1]);
                string belgeTipi = mesajArray[2];

                // Y02ONL builds the lines from stored data instead of message fields: stock
                // movements come from the invoice id, and the invoice header row supplies the six
                // general description fields.
                var stokHarekListesi = new BLL_ZEN_VIEW_STLINE().StokHareketleriFaturaBazli(faturaID);

                VW_001_01_INVOICE fatura = new A_MODEL(MELVEREX.BaseRepository.conStr).VW_001_01_INVOICE.Where(a => a.LOGICALREF == faturaID).FirstOrDefault();

                // If no invoice row matches the id, no lines are added and nothing is printed for
                // this message.
                if (fatura != null)
                {
                    siparisBaslik.GENEL_ACIKLAMA = fatura.GENEXP1;
                    siparisBaslik.GENEL_ACIKLAMA2 = fatura.GENEXP2;
                    siparisBaslik.GENEL_ACIKLAMA3 = fatura.GENEXP3;
                    siparisBaslik.GENEL_ACIKLAMA4 = fatura.GENEXP4;
                    siparisBaslik.GENEL_ACIKLAMA5 = fatura.GENEXP5;
                    siparisBaslik.GENEL_ACIKLAMA6 = fatura.GENEXP6;

                    foreach (var i in stokHarekListesi)
                    {
                        // The numeric values go through ToString and Parse in the current culture,
                        // which round-trips on the same machine. Quantity keeps 4 places, while
                        // price and VAT keep 10.
                        decimal miktar = Math.Round(decimal.Parse(i.HAREKET.AMOUNT.ToString(), CultureInfo.CurrentCulture), 4);
                        decimal fiyat = Math.Round(decimal.Parse(i.HAREKET.PRICE.ToString(), CultureInfo.CurrentCulture), 10);
                        string stokAdi = i.HAREKET.STOK_ADI + " " + i.HAREKET.SPECODE2;
                        string stokAdi3 = i.HAREKET.STOK_ADI3 + " " + i.HAREKET.SPECODE2;
                        string barkod = "";
                        double kdv = Math.Round(double.Parse(i.HAREKET.VAT.ToString(), CultureInfo.CurrentCulture), 10);
                        string birimAdi = i.HAREKET.MBD_ADI;
                        // VATINC must hold a value here, because reading .Value of an empty
                        // nullable throws and stops the whole message.
                        short kdvDahil = i.HAREKET.VATINC.Value;
                        double iskonto1 = 0;
                        double iskonto2 = 0;
                        double iskonto3 = 0;

                        // Only the first three discount rows are used, mapped by position to
                        // discount 1, 2 and 3. Any further rows are ignored, and missing rows
                        // leave the discount at 0.
                        for (int sat = 0; sat < i.INDIRIM_NESNE.INDIRIM_SATIRLARI.Count; sat++)
                        {
                            if (sat == 0)
                                iskonto1 = Math.Round(double.Parse(i.INDIRIM_NESNE.INDIRIM_SATIRLARI[sat].DISCPER.ToString(), CultureInfo.CurrentCulture), 10);
                            else if (sat == 1)
                                iskonto2 = Math.Round(double.Parse(i.INDIRIM_NESNE.INDIRIM_SATIRLARI[sat].DISCPER.ToString(), CultureInfo.CurrentCulture), 10);
                            else if (sat == 2)
                                iskonto3 = Math.Round(double.Parse(i.INDIRIM_NESNE.INDIRIM_SATIRLARI[sat].DISCPER.ToString(), CultureInfo.CurrentCulture), 10);

                        }
                        var siparisDetay = new SiparisDetayView();
                        siparisDetay.ORDFICHEREF = faturaID;
                        siparisDetay.AMOUNT = miktar;
                        siparisDetay.PRICE = fiyat;
                        siparisDetay.STOCK_NAME = stokAdi;
                        siparisDetay.UNIT_BARCODE = barkod;
                        siparisDetay.VAT = kdv;
                        siparisDetay.DISCOUNT1 = iskonto1;
                        siparisDetay.DISCOUNT2 = iskonto2;
                        siparisDetay.DISCOUNT3 = iskonto3;
                        siparisDetay.UNITLINE_NAME = birimAdi;
                        siparisDetay.VATINC = kdvDahil;
                        siparisDetay.STOK_KODU = i.HAREKET.STOK_KODU;
                        siparisDetay.STOCK_NAME2 = stokAdi3;
                        siparisDetaylari.Add(siparisDetay);
                    }
                    // Printing follows immediately, with the document type from field 2, so no
                    // separate Y05F or Y05I message is needed for this path.
                    FaturaIrsaliyeYazdirSonIslem(belgeTipi);
                }
            }
            else if (mesajArray[0] == "Y02MTM")
            {//mal teslim satır 
                // Price defaults to 0 and any parse failure of field 9 is swallowed, so a blank or
                // malformed price still produces a delivery line.
                decimal fiyat = 0;
                string kalemTanimi = mesajArray[1];
                // The quantity keeps 5 decimal places here, while the waybill and ADR lines round
                // to 2.
                double adet = Math.Round(double.Parse(mesajArray[2], CultureInfo.InvariantCulture), 5);
                string stokADI = mesajArray[3];
                string barkod = mesajArray[4];
                string birimAdi = mesajArray[5];
                string trCode = mesajArray[6];
                // For delivery lines the serial number is taken from the barcode field, field 4.
                string seriNo = barkod;
                string stokKodu = mesajArray[8];

                try
                {
                    fiyat = Math.Round(decimal.Parse(mesajArray[9], CultureInfo.InvariantCulture), 10);
                }
                catch (Exception)
                {

                }

                string specode2 = mesajArray[10];
                string tupSahibi = mesajArray[11];
                string specode = mesajArray[12];
                string stokAdi2 = mesajArray[13];
                // The gas and tube stock ids must be integers; a non-numeric value throws and the
                // line is not added.
                int gazStokID = int.Parse(mesajArray[14]);
                int tupStokID = int.Parse(mesajArray[15]);
                string cariKodu = mesajArray[16];
                decimal kdvOrani = Math.Round(decimal.Parse(mesajArray[17], CultureInfo.InvariantCulture), 10);
                short kdvDahil = short.Parse(mesajArray[18]);
                decimal iskonto1 = Math.Round(decimal.Parse(mesajArray[19], CultureInfo.InvariantCulture), 10);
                decimal iskonto2 = Math.Round(decimal.Parse(mesajArray[20], CultureInfo.InvariantCulture), 10);
                decimal iskonto3 = Math.Round(decimal.Parse(mesajArray[21], CultureInfo.InvariantCulture), 10);

                MalTeslimFisiKalemler kalem = new MalTeslimFisiKalemler();
                kalem.ADET = adet;
                kalem.BARKOD = barkod;
                kalem.BIRIM_ADI = birimAdi;
                kalem.SERI_NO = seriNo;
                kalem.STOK_ADI = stokADI;
                kalem.STOK_KODU = stokKodu;
                kalem.TR_CODE = trCode;
                kalem.FIYAT = fiyat;
                kalem.SPECODE2 = specode2;
                kalem.TUPSAHIBI = tupSahibi;
                kalem.SPECODE = specode;
                kalem.STOK_ADI2 = stokAdi2;
                kalem.GAZ_STOK_ID = gazStokID;
                kalem.TUP_STOK_ID = tupStokID;
                kalem.CARI_KODU = cariKodu;
                kalem.KDV_ORANI = kdvOrani;
                kalem.KDV_DAHIL = kdvDahil;
                kalem.ISKONTO1 = iskonto1;
                kalem.ISKONTO2 = iskonto2;
                kalem.ISKONTO3 = iskonto3;

                // Lines only accumulate here. They are grouped and printed by Y05MTM and discarded
                // by IPTAL or the next Y01.
                malTeslimFisleri.Add(kalem);
            }
            else if (mesajArray[0] == "Y02IMTM")
            {//irsaliye - mal teslim fişi satır
                // Y02IMTM carries the same 22 fields as Y02MTM but reads the serial number from
                // field 7, rounds to 2 places, and does not tolerate a bad price.
                string kalemTanimi = mesajArray[1];
                double adet = Math.Round(double.Parse(mesajArray[2], CultureInfo.InvariantCulture), 2);
                string stokADI = mesajArray[3];
                string barkod = mesajArray[4];
                string birimAdi = mesajArray[5];
                string trCode = mesajArray[6];
                string seriNo = mesajArray[7];
                string stokKodu = mesajArray[8];
                decimal fiyat = Math.Round(decimal.Parse(mesajArray[9], CultureInfo.InvariantCulture), 2);
                string specode2 = mesajArray[10];
                string tupSahibi = mesajArray[11];
                string specode = mesajArray[12];
                string stokAdi2 = mesajArray[13];
                int gazStokID = int.Parse(mesajArray[14]);
                int tupStokID = int.Parse(mesajArray[15]);
                string cariKodu = mesajArray[16];
                decimal kdvOrani = Math.Round(decimal.Parse(mesajArray[17], CultureInfo.InvariantCulture), 2);
                short kdvDahil = short.Parse(mesajArray[18]);
                decimal iskonto1 = Math.Round(decimal.Parse(mesajArray[19], CultureInfo.InvariantCulture), 2);
                decimal iskonto2 = Math.Round(decimal.Parse(mesajArray[20], CultureInfo.InvariantCulture), 2);
                decimal iskonto3 = Math.Round(decimal.Parse(mesajArray[21], CultureInfo.InvariantCulture), 2);

                MalTeslimFisiKalemler kalem = new MalTeslimFisiKalemler();
                kalem.ADET = adet;
                kalem.BARKOD = barkod;
                kalem.BIRIM_ADI = birimAdi;
                kalem.SERI_NO = seriNo;
                kalem.STOK_ADI = stokADI;
                kalem.STOK_KODU = stokKodu;
                kalem.TR_CODE = trCode;
                kalem.FIYAT = fiyat;
                kalem.SPECODE2 = specode2;
                kalem.TUPSAHIBI = tupSahibi;
                kalem.SPECODE = specode;
                kalem.STOK_ADI2 = stokAdi2;
                kalem.GAZ_STOK_ID = gazStokID;
                kalem.TUP_STOK_ID = tupStokID;
                kalem.CARI_KODU = cariKodu;
                kalem.KDV_ORANI = kdvOrani;
                kalem.KDV_DAHIL = kdvDahil;
                kalem.ISKONTO1 = iskonto1;
                kalem.ISKONTO2 = iskonto2;
                kalem.ISKONTO3 = iskonto3;

                // Waybill lines are kept apart from delivery lines so that Y05IRS can group them
                // with its own rules.
                irsaliyeKalemleri.Add(kalem);
            }
            else if (mesajArray[0] == "Y02ADR")
            {//adr satır
                string kalemTanimi = mesajArray[1];
                double adet = Math.Round(double.Parse(mesajArray[2], CultureInfo.InvariantCulture), 2);
                // The tube count stays 0 unless the optional 24th field is present.
                double TupAdeti = 0;
                string stokAdi = mesajArray[3];
                string barkod = mesajArray[4];
                string birimAdi = mesajArray[5];
                string trCode = mesajArray[6];
                string serino = mesajArray[7];
                string stokKodu = mesajArray[8];
                decimal fiyat = Math.Round(decimal.Parse(mesajArray[9], CultureInfo.InvariantCulture), 2);
                string specode2 = mesajArray[10];
                string tupSahibi = mesajArray[11];
                string specode = mesajArray[12];
                string stokAdi2 = mesajArray[13];
                int gazStokID = int.Parse(mesajArray[14]);
                int tupStokID = int.Parse(mesajArray[15]);
                string cariKodu = mesajArray[16];
                // Fields 17 to 22 hold the dangerous-goods data: UN number, class, labels, packing
                // group, tunnel restriction code and classification code. These later form the ADR
                // grouping key.
                string unNumarasi = mesajArray[17];
                string sinifi = mesajArray[18];
                string etiketler = mesajArray[19];
                string paketlemeGrubu = mesajArray[20];
                string tunelKisitlamaKodu = mesajArray[21];
                string sinif_klas_kodu = mesajArray[22];
                if (mesajArray.Length > 23)
                {
                    TupAdeti = Math.Round(double.Parse(mesajArray[23], CultureInfo.InvariantCulture), 2);
                }

                MalTeslimFisiKalemler kalem = new MalTeslimFisiKalemler();
                kalem.ADET = adet;
                kalem.BARKOD = barkod;
                kalem.BIRIM_ADI = birimAdi;
                kalem.SERI_NO = serino;
                kalem.STOK_ADI = stokAdi;
                kalem.STOK_KODU = stokKodu;
                kalem.TR_CODE = trCode;
                kalem.FIYAT = fiyat;
                kalem.SPECODE2 = specode2;
                kalem.TUPSAHIBI = tupSahibi;
                kalem.SPECODE = specode;
                kalem.STOK_ADI2 = stokAdi2;
                kalem.GAZ_STOK_ID = gazStokID;
                kalem.TUP_STOK_ID = tupStokID;
                kalem.CARI_KODU = cariKodu;
                kalem.UN_NUMARASI = unNumarasi;
                kalem.SINIFI = sinifi;
                kalem.ETIKETLER = etiketler;
                kalem.PAKETLEME_GRUBU = paketlemeGrubu;
                kalem.TUNEL_KISITLAMA_KODU = tunelKisitlamaKodu;
                kalem.SINIFLANDIRMA_KODU = sinif_klas_kodu;
                kalem.TUP_ADETI = TupAdeti;

                // ADR lines accumulate until Y05ADR prints and clears them.
                adrKalemleri.Add(kalem);
            }
            else if (mesajArray[0] == "Y05")
            {//Satır yazdir2 yazdırır
                decimal toplam = 0;
                string yaziciIsmi = "";
                if (mesajArray.Length > 1)
                {
                    // The grand total is set only when supplied. Without it, the report keeps its
                    // previous genelToplam parameter.
                    toplam = decimal.Parse(mesajArray[1], CultureInfo.InvariantCulture);
                    fis.Parameters["genelToplam"].Value = toplam;
                }
                if (mesajArray.Length > 2) yaziciIsmi = mesajArray[2];
                // The accumulated Y02 lines go to the named printer, and the list is then
                // replaced, so the next Y02 sequence starts empty.
                hesapFisiYazdir(siparisDetaylari, yaziciIsmi);
                siparisDetaylari = new List<SiparisDetayView>();
            }
            else if (mesajArray[0] == "Y05F" || mesajArray[0] == "Y05I")
            {//fatura irsaliye yazdir
                // Both invoice (Y05F) and waybill (Y05I) printing go through the same finishing
                // routine, which receives the code itself as the document type.
                FaturaIrsaliyeYazdirSonIslem(mesajArray[0]);
            }
            else if (mesajArray[0] == "Y05MTM")
            {
                // Owner is blanked first so that it cannot split otherwise identical rows in the
                // grouping that follows.
                malTeslimFisleri.ForEach(a => a.TUPSAHIBI = "");
                // Rows identical in every key field collapse into one. ADET comes from the key
                // rather than a sum, so two identical rows with ADET 1 become a single row with
                // ADET 1. GAZ_STOK_ID, which is not in the key, takes the group's smallest value.
                malTeslimFisleri = malTeslimFisleri.GroupBy(c => new { c.TR_CODE, c.ADET, c.BARKOD, c.BIRIM_ADI, c.CARI_KODU, c.ETIKETLER, c.FIYAT, c.ISKONTO1, c.ISKONTO2, c.ISKONTO3, c.KDV_DAHIL, c.KDV_ORANI, c.PAKETLEME_GRUBU, c.SATIR_FIYAT_BILGISI, c.SERI_NO, c.SINIFI, c.SINIFLANDIRMA_KODU, c.SPECODE, c.SPECODE2, c.STOK_ADI, c.STOK_ADI2, c.STOK_KODU, c.TA_TUP_ADET, c.TA_TUP_ID, c.TE_TUP_ADET, c.TUNEL_KISITLAMA_KODU, c.TUPSAHIBI, c.TUP_ADETI, c.TUP_STOK_ID, c.UN_NUMARASI }).Select(gcs => new MalTeslimFisiKalemler()
                {
                    TR_CODE = gcs.Key.TR_CODE,
                    ADET = gcs.Key.ADET,
                    BARKOD = gcs.Key.BARKOD,
                    BIRIM_ADI = gcs.Key.BIRIM_ADI,
                    CARI_KODU = gcs.Key.CARI_KODU,
                    FIYAT = gcs.Key.FIYAT,
                    GAZ_STOK_ID = gcs.Min(a => a.GAZ_STOK_ID),
                    ISKONTO1 = gcs.Key.ISKONTO1,
                    ISKONTO2 = gcs.Key.ISKONTO2,
                    ISKONTO3 = gcs.Key.ISKONTO3,
                    KDV_DAHIL = gcs.Key.KDV_DAHIL,
                    KDV_ORANI = gcs.Key.KDV_ORANI,
                    PAKETLEME_GRUBU = gcs.Key.PAKETLEME_GRUBU,
                    SATIR_FIYAT_BILGISI = gcs.Key.SATIR_FIYAT_BILGISI,
                    SERI_NO = gcs.Key.SERI_NO,
                    SINIFI = gcs.Key.SINIFI,
                    SINIFLANDIRMA_KODU = gcs.Key.SINIFLANDIRMA_KODU,
                    SPECODE = gcs.Key.SPECODE,
                    SPECODE2 = gcs.Key.SPECODE2,
                    STOK_ADI = gcs.Key.STOK_ADI,
                    STOK_ADI2 = gcs.Key.STOK_ADI2,
                    STOK_KODU = gcs.Key.STOK_KODU,
                    TA_TUP_ADET = gcs.Key.TA_TUP_ADET,
                    TA_TUP_ID = gcs.Key.TA_TUP_ID,
                    TE_TUP_ADET = gcs.Key.TE_TUP_ADET,
                    TUNEL_KISITLAMA_KODU = gcs.Key.TUNEL_KISITLAMA_KODU,
                    TUPSAHIBI = gcs.Key.TUPSAHIBI,
                    TUP_ADETI = gcs.Key.TUP_ADETI,
                    TUP_STOK_ID = gcs.Key.TUP_STOK_ID,
                    UN_NUMARASI = gcs.Key.UN_NUMARASI,

                }).ToList();

                // Tube rows (SPECODE "TUP") are grouped by transaction code, keeping the serial
                // numbers per code for the footer.
                List<MalTeslimFisiAltBilgiGroup> altBilgi = malTeslimFisleri.Where(a => a.SPECODE == "TUP").GroupBy(c => new { c.TR_CODE }).Select(gcs => new MalTeslimFisiAltBilgiGroup()
                {
                    TR_CODE = gcs.Key.TR_CODE,
                    SERI_NOLAR = gcs.Select(a => a.SERI_NO).ToList(),
                }).ToList();

                // Tube rows are summarised per product and unit. For example, three TR_CODE "1"
                // rows and two TR_CODE "8" rows of one tube give ADET as the sum of all five,
                // TA_TUP_ADET 2... correction: TA_TUP_ADET 3 and TE_TUP_ADET 2.
                List<MalTeslimFisiKalemler> tupAdetliRaporSatır = malTeslimFisleri.Where(a => a.SPECODE == "TUP").GroupBy(c => new { c.STOK_ADI, c.STOK_KODU, c.BIRIM_ADI, c.SPECODE, c.TUPSAHIBI, c.CARI_KODU }).Select(gcs => new MalTeslimFisiKalemler()
                {
                    ADET = gcs.Sum(a => a.ADET),
                    BIRIM_ADI = gcs.Key.BIRIM_ADI,
                    STOK_ADI = gcs.Key.STOK_ADI,
                    STOK_KODU = gcs.Key.STOK_KODU,
                    TUPSAHIBI = gcs.Key.TUPSAHIBI,
                    CARI_KODU = gcs.Key.CARI_KODU,
                    SPECODE = gcs.Key.SPECODE,
                    TA_TUP_ADET = gcs.Where(a => a.TR_CODE == "1").ToList().Count(),
                    TE_TUP_ADET = gcs.Where(a => a.TR_CODE == "7" || a.TR_CODE == "8").ToList().Count(),
                }).ToList();
                // Non-tube rows are appended unchanged after the tube summaries, so they print
                // after them.
                foreach (var i in malTeslimFisleri.Where(a => a.SPECODE != "TUP"))
                {
                    tupAdetliRaporSatır.Add(i);
                }

                MalTeslimFisiDesingerModelCollection malTeslimCol = new MalTeslimFisiDesingerModelCollection();
                ReportDataMtm rD = new ReportDataMtm();

                rD.BelgeBaslik = siparisBaslik;
                // The timestamp is written into the shared header object, which changes
                // siparisBaslik itself rather than a copy.
                rD.BelgeBaslik.DATE_ = DateTime.Now.ToString("dd/MM/yy HH:mm");

                foreach (var i in tupAdetliRaporSatır)
                {
                    if (i.SPECODE != "TUP")
                    {
                        EntFiyat fiyatSatir = new EntFiyat();
                        i.TA_TUP_ADET = 0;

                        // Only non-tube rows get a computed price breakdown, with their
                        // incoming-tube count forced to 0. The quantity goes from double to
                        // decimal through a current-culture string.
                        fiyatSatir = new FiyatIslemleri().FiyatHesapla(i.FIYAT, decimal.Parse(i.ADET.ToString()), i.KDV_ORANI, i.ISKONTO1, i.ISKONTO2, i.ISKONTO3, 10, i.KDV_DAHIL, 3);

                        i.SATIR_FIYAT_BILGISI = fiyatSatir;
                    }
                    rD.Kalemler.Add(i);
                }

                rD.AltBilgi = new MalTeslimFisiAltBilgiler();

                string cikanSeriNo = "";
                string girenSeriNo = "";
                int cikanSeriAdet = 0;
                int girenSeriNoAdet = 0;

                // Because && binds tighter than ||, this keeps every TR_CODE "7" group, plus "8"
                // groups that have no empty serial number.
                var seri_no_filtre1 = altBilgi.Where(a => a.TR_CODE == "7" || a.TR_CODE == "8" && !a.SERI_NOLAR.Contains(string.Empty)).ToList();
                var seri_no_filtre2 = altBilgi.Where(a => a.TR_CODE == "1").ToList();

                // Only the first matching group feeds each footer field. The list is de-duplicated
                // but the count is not, so serials A, A and B print as "A;B" with a count of 3.
                if (seri_no_filtre1.Count > 0)
                {
                    cikanSeriNo = string.Join(";", seri_no_filtre1[0].SERI_NOLAR.Distinct().ToList());
                    cikanSeriAdet = seri_no_filtre1[0].SERI_NOLAR.Count();
                }
                if (seri_no_filtre2.Count > 0)
                {
                    girenSeriNo = string.Join(";", seri_no_filtre2[0].SERI_NOLAR.Distinct().ToList());
                    girenSeriNoAdet = seri_no_filtre2[0].SERI_NOLAR.Count();
                }

                rD.AltBilgi.CIKAN_SERI_NOLAR = cikanSeriNo;
                rD.AltBilgi.CIKAN_SERI_NO_ADET = cikanSeriAdet;
                rD.AltBilgi.GIREN_SERI_NOLAR = girenSeriNo;
                rD.AltBilgi.GIREN_SERI_NO_ADET = girenSeriNoAdet;

                malTeslimCol.Add(rD);

                var report = new XtraReport();
                // The layout file is whichever delivery design is currently selected, loaded from
                // the Tasarim/MalTeslimFisi folder under directory.
                report.LoadLayout(directory + "/Tasarim/MalTeslimFisi/" + secilenMalTeslimFisiTasarimi);
                report.DataSource = malTeslimCol;
                report.DataMember = "Kalemler";
                var printTool = new ReportPrintTool(report);
                // ShowPreviewDialog is modal, so the list below is cleared only after the user
                // closes the preview.
                printTool.ShowPreviewDialog();
                malTeslimFisleri = new List<MalTeslimFisiKalemler>();
            }
            else if (mesajArray[0] == "Y05ADR")
            {//adr kalem yazdir
                // ADR rows are merged per product and hazard data. ADET and TUP_ADETI are summed,
                // and TE_TUP_ADET counts the merged rows; two rows with ADET 5 and 3 give ADET 8
                // and TE_TUP_ADET 2.
                var grouped = adrKalemleri.GroupBy(a => new { a.STOK_ADI, a.STOK_ADI2, a.STOK_KODU, a.BIRIM_ADI, a.UN_NUMARASI, a.TUNEL_KISITLAMA_KODU, a.ETIKETLER, a.PAKETLEME_GRUBU, a.SINIFI, a.SINIFLANDIRMA_KODU }).Select(gcs => new MalTeslimFisiKalemler()
                {
                    ADET = gcs.Sum(a => a.ADET),
                    BIRIM_ADI = gcs.Key.BIRIM_ADI,
                    STOK_ADI = gcs.Key.STOK_ADI,
                    STOK_KODU = gcs.Key.STOK_KODU,
                    UN_NUMARASI = gcs.Key.UN_NUMARASI,
                    TUNEL_KISITLAMA_KODU = gcs.Key.TUNEL_KISITLAMA_KODU,
                    ETIKETLER = gcs.Key.ETIKETLER,
                    PAKETLEME_GRUBU = gcs.Key.PAKETLEME_GRUBU,
                    SINIFI = gcs.Key.SINIFI,
                    SINIFLANDIRMA_KODU = gcs.Key.SINIFLANDIRMA_KODU,
                    STOK_ADI2 = gcs.Key.STOK_ADI2,
                    TE_TUP_ADET = gcs.ToList().Count(),
                    TUP_ADETI = gcs.Sum(a => a.TUP_ADETI),
                }).ToList();
                MalTeslimFisiDesingerModelCollection malTeslimCol = new MalTeslimFisiDesingerModelCollection();
                ReportDataMtm rD = new ReportDataMtm();

                // The header is shared as is; this branch sets no DATE_, so any value left by an
                // earlier Y05MTM remains.
                rD.BelgeBaslik = siparisBaslik;

                foreach (var i in grouped)
                {
                    rD.Kalemler.Add(i);
                }

                // The ADR footer is left empty; the layout receives no serial-number data.
                rD.AltBilgi = new MalTeslimFisiAltBilgiler();

                malTeslimCol.Add(rD);

                var report = new XtraReport();
                // The ADR layout is a fixed file name, unlike the delivery and waybill layouts,
                // which follow the current selection.
                report.LoadLayout(directory + "/Tasarim/Adr/adr.repx");
                report.DataSource = malTeslimCol;
                report.DataMember = "Kalemler";
                var printTool = new ReportPrintTool(report);
                printTool.ShowPreviewDialog();
                adrKalemleri = new List<MalTeslimFisiKalemler>();
            }
            else if (mesajArray[0] == "Y05IRS")
            {//mteslim fiş yazdır           
                // Each non-tube row takes STOK_ADI2 from the first tube row that shares its serial
                // number, so gas lines show the name of the tube they were filled into. Tube rows
                // and unmatched rows keep their own name.
                foreach (MalTeslimFisiKalemler mtf in irsaliyeKalemleri)
                {
                    MalTeslimFisiKalemler birlesme = irsaliyeKalemleri.Where(a => a.SERI_NO == mtf.SERI_NO && a.SPECODE == "TUP").FirstOrDefault();
                    mtf.STOK_ADI2 = mtf.SPECODE == "TUP" ? mtf.STOK_ADI2 : birlesme == null ? mtf.STOK_ADI2 : birlesme.STOK_ADI2;
                }
                var altBilgi = irsaliyeKalemleri.GroupBy(c => new { c.TR_CODE }).Select(gcs => new MalTeslimFisiAltBilgiGroup()
                {
                    TR_CODE = gcs.Key.TR_CODE,
                    SERI_NOLAR = gcs.Select(a => a.SERI_NO).ToList(),
                }).ToList();
                // Rows are summed per product, tube, gas and transaction code. For TR_CODE "1"
                // groups, TA_TUP_ADET is the group size and TE_TUP_ADET is 0. For other codes,
                // TE_TUP_ADET is the group size and TA_TUP_ADET counts the matching "1" rows
                // across the whole list.
                var grouped = irsaliyeKalemleri.GroupBy(c => new { c.STOK_ADI, c.STOK_KODU, c.STOK_ADI2, c.TUP_STOK_ID, c.GAZ_STOK_ID, c.TR_CODE, c.BARKOD, c.BIRIM_ADI, c.SPECODE2, c.SPECODE }).Select(gcs => new MalTeslimFisiKalemler()
                {
                    TR_CODE = gcs.Key.TR_CODE,
                    ADET = gcs.Sum(a => a.ADET),
                    BARKOD = gcs.Key.BARKOD,
                    BIRIM_ADI = gcs.Key.BIRIM_ADI,
                    STOK_ADI = gcs.Key.STOK_ADI,
                    STOK_KODU = gcs.Key.STOK_KODU,
                    SPECODE2 = gcs.Key.SPECODE2,
                    STOK_ADI2 = gcs.Key.STOK_ADI2,
                    TUP_STOK_ID = gcs.Key.TUP_STOK_ID,
                    SPECODE = gcs.Key.SPECODE,
                    TA_TUP_ID = gcs.Key.TR_CODE == "1" ? irsaliyeKalemleri.Where(a => a.TUP_STOK_ID == gcs.Key.TUP_STOK_ID && a.GAZ_STOK_ID == gcs.Key.GAZ_STOK_ID && a.TR_CODE == "1").Select(a => a.TUP_STOK_ID).FirstOrDefault() : 0,
                    TA_TUP_ADET = gcs.Key.TR_CODE == "1" ? gcs.Count() : irsaliyeKalemleri.Where(a => a.TUP_STOK_ID == gcs.Key.TUP_STOK_ID && a.GAZ_STOK_ID == gcs.Key.GAZ_STOK_ID && a.TR_CODE == "1").Count(),
                    TE_TUP_ADET = gcs.Key.TR_CODE == "1" ? 0 : gcs.Count(),
                }).ToList();

                MalTeslimFisiAltBilgiler seriNoBilgisi = new MalTeslimFisiAltBilgiler();
                // TR_CODE "1" fills the incoming serials and every other code fills the outgoing
                // ones. If several non-"1" codes exist, the last group processed overwrites the
                // outgoing text. Counts here are of distinct serials.
                foreach (var grup in altBilgi)
                {
                    if (grup.TR_CODE == "1")
                    {
                        seriNoBilgisi.GIREN_SERI_NOLAR = string.Join(";", grup.SERI_NOLAR.Distinct());
                        seriNoBilgisi.GIREN_SERI_NO_ADET = grup.SERI_NOLAR.Distinct().Count();
                    }
                    else
                    {
                        seriNoBilgisi.CIKAN_SERI_NOLAR = string.Join(";", grup.SERI_NOLAR.Distinct());
                        seriNoBilgisi.CIKAN_SERI_NO_ADET = grup.SERI_NOLAR.Distinct().Count();
                    }
                }

                MalTeslimFisiDesingerModelCollection malTeslimCol = new MalTeslimFisiDesingerModelCollection();
                ReportDataMtm rD = new ReportDataMtm();
                rD.BelgeBaslik = siparisBaslik;


                foreach (var item in grouped)
                {
                    MalTeslimFisiKalemler baglantiliMTF = null;
                    // A TR_CODE "1" row is dropped when a TR_CODE "8" row with the same STOK_ADI2
                    // exists. Grouped rows are built without TUPSAHIBI, so both sides carry
                    // whatever the constructor leaves, and the match turns on STOK_ADI2.
                    if (item.TR_CODE == "1")
                        baglantiliMTF = grouped.Where(a => a.TUPSAHIBI == item.TUPSAHIBI && a.STOK_ADI2 == item.STOK_ADI2 && a.TR_CODE == "8").FirstOrDefault();

                    if (baglantiliMTF == null)
                        rD.Kalemler.Add(item);
                }
                rD.AltBilgi = new MalTeslimFisiAltBilgiler();
                // The collected serial data is copied into a fresh footer, so the intermediate
                // object is not handed to the report.
                rD.AltBilgi.CIKAN_SERI_NOLAR = seriNoBilgisi.CIKAN_SERI_NOLAR;
                rD.AltBilgi.CIKAN_SERI_NO_ADET = seriNoBilgisi.CIKAN_SERI_NO_ADET;
                rD.AltBilgi.GIREN_SERI_NOLAR = seriNoBilgisi.GIREN_SERI_NOLAR;
                rD.AltBilgi.GIREN_SERI_NO_ADET = seriNoBilgisi.GIREN_SERI_NO_ADET;
                malTeslimCol.Add(rD);

                var report = new XtraReport();
                report.LoadLayout(directory + "/Tasarim/Irsaliye/" + secilenIrsaliyeTasarimi);
                report.DataSource = malTeslimCol;
                report.DataMember = "Kalemler";
                var printTool = new ReportPrintTool(report);
                printTool.ShowPreviewDialog();
                irsaliyeKalemleri = new List<MalTeslimFisiKalemler>();

            }
            else if (mesajArray[0] == "IPTAL")
            {
                // Cancelling discards the three pending document lists. The Y02 order lines in
                // siparisDetaylari are left untouched.
                malTeslimFisleri = new List<MalTeslimFisiKalemler>();
                irsaliyeKalemleri = new List<MalTeslimFisiKalemler>();
                adrKalemleri = new List<MalTeslimFisiKalemler>();
            }
            else if (mesajArray[0] == "YDI")
            {
                string tupDolumIDleri = mesajArray[1];
                // Field 1 is a comma-separated list of filling ids, and empty entries from a
                // trailing comma are skipped. For example, "12,15," prints two reports.
                string[] tupDolumIDleriArray = tupDolumIDleri.Split(',');
                foreach (string i in tupDolumIDleriArray)
                {
                    if (i != "")
                    {
                        DolumOperasyonuDesingerModelCollection dolumDesignerModelCol = new DolumOperasyonuDesingerModelCollection();
                        int dolumID = int.Parse(i);
                        List<ZEN_VW_001_01_TUP_YASAM_DONGUSU> dolumIslem = new BLL_VIEW_TUP_YASAM_DONGUSU().GetAll(a => a.DOLUM_ISLEM_ID == dolumID).ToList();
                        // The filling record must exist and have both start and end times;
                        // otherwise building the header throws and the remaining ids are not
                        // printed.
                        ZEN_TUP_DOLUM_ISLEM tud = new BLL_TUP_DOLUM_ISLEM().GetAll(a => a.ID == dolumID).FirstOrDefault();
                        ReportDataDolum bDolum = new ReportDataDolum();
                        bDolum.BelgeBaslik = new DolumBelgeBaslik()
                        {
                            Tarih = DateTime.Now,
                            BaslangicTarih = tud.DOLUM_BASLANGIC.Value,
                            BitisTarih = tud.DOLUM_BITIS.Value,

                        };

                        foreach (var ii in dolumIslem)
                        {
                            bDolum.Kalemler.Add(ii);
                        }
                        bDolum.AltBilgi = new DolumAltBilgi();
                        dolumDesignerModelCol.Add(bDolum);
                        var report = new XtraReport();
                        // Each id opens its own modal preview, using the design currently selected
                        // in comboBox1, so the previews appear one after another.
                        report.LoadLayout(directory + "/Tasarim/DolumOperasyonu/" + comboBox1.SelectedItem.ToString());
                        report.DataSource = dolumDesignerModelCol;
                        report.DataMember = "Kalemler";
                        var printTool = new ReportPrintTool(report);
                        printTool.ShowPreviewDialog();
                    }
                }
            }
            else if (mesajArray[0] == "BRKD01") //barkod tasarım seçim
            {
                List<string> yazicilar = new List<string>();
                List<string> tasarimlar = new List<string>();

                // The reply lists every installed printer name, separated by commas.
                foreach (var pInstalled in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                {
                    yazicilar.Add(pInstalled.ToString());
                }

                string path = AppDomain.CurrentDomain.BaseDirectory;
                // Design names are the file names in Tasarim/TupBarkod under the application base
                // directory, which is not the directory field used for the other layouts.
                System.IO.FileInfo[] f = new DirectoryInfo(path + "/Tasarim/TupBarkod").GetFiles();
                foreach (System.IO.FileInfo f1 in f)
                {
                    tasarimlar.Add(f1.Name);
                }
                // The reply format is printers, then "|||", then designs, both comma-joined. For
                // example, "P1,P2|||a.repx,b.repx".
                session.Send(string.Join(",", yazicilar) + "|||" + string.Join(",", tasarimlar));

            }
            else if (mesajArray[0] == "BRKD02") //tup barkod yazdırma
            {
                int tkkID = int.Parse(mesajArray[1]);
                int adet = int.Parse(mesajArray[2]);
                string yaziciAdi = mesajArray[3];
                string tasarimAdi = mesajArray[4];
                // If no identity card matches the id, nothing is printed and no reply is sent.
                ZEN_VW_001_01_TUP_KIMLIK_KARTI tkk = new BLL_VIEW_TUP_KIMLIK_KARTI().GetAll(a => a.ID == tkkID).FirstOrDefault();
                if (tkk != null)
                {
                    BarkodYazdirTup byt = new BarkodYazdirTup();

                    byt.Yazdir(tkk, adet, yaziciAdi, tasarimAdi);
                }
            }
            else if (mesajArray[0] == "EKRAN")
            {
                List<string> ekranMesajlari = mesajArray.Where(a => a != "EKRAN" && a != mesajArray[1]).ToList();
                string gondiermesaji = string.Join("|||", ekranMesajlari);
                // The message is handed to the display server's own handler for each connected
                // session from that address, as if that screen had sent it. If no session matches,
                // nothing happens.
                foreach (WebSocketSession s in ekranServer.GetAllSessions())
                {
                    if (s.RemoteEndPoint.Address.ToString() == mesajArray[1])
                    {
                        ekranServer_NewMessageReceived(s, gondiermesaji);
                    }
                }
            }
        }
    }
}
