/*
 * Turns a dynamic order payload into a text file of sale lines under c:\TEMP, named after a
 * timestamp. It reads the customer and order header and computes a customer balance from debit,
 * credit and grand total, depending on the cash, return and cash-sale-account flags. It then walks
 * the order details and makes each unit price VAT-inclusive and discounted, rounded to two places.
 * It maps each item's VAT rate to a section number and appends one "S" line per item. A closing
 * "T" line is appended after the loop, so every item line comes before it in the file.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using Hugin.POS.CompactPrinter.FP300;
using OBREVIK;
using MELVEREX.Entities;
using MELVEREX.Entities.Objects;
using MELVEREX.Entities.WebSocket;
using PL_WINFORMS.Classlar;
using PL_WINFORMS.islemler;
using PL_WINFORMS.Raporlar;
using PL_WINFORMS.Yardimcilar;
using PL_WINFORMS.WebSocketServis;
using Newtonsoft.Json;
using Plugin.Pos.Hugin;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PL_WINFORMS.islemler
{
    public partial class YazdirmaIslemleri
    {
       public void YazarkasaTextDosyasiOlustur(dynamic siparisBilgi)
        {
            var cariBilgi = siparisBilgi.SIPARIS_BASLIK.CARI;

            var siparisBaslikBilgi = siparisBilgi.SIPARIS_BASLIK;
            int kullaniciID = (int)siparisBilgi.KULLANICI_ID;

            var kullanici = WsServerProvider.aktifKullaniciListesi.Where(a => a.ID == kullaniciID).FirstOrDefault();

            // A missing receipt number becomes an empty string rather than null.
            string fisNo = siparisBaslikBilgi.FISNO != null ? siparisBaslikBilgi.FISNO : "";
            var cariBakiyeDebit = (string)cariBilgi.DEBIT;
            // Debit and credit arrive as strings and are parsed with the invariant culture, so the
            // dot is the decimal separator whatever the machine settings are. Both are rounded to
            // two places before they are combined.
            double cariBakiyeDebitDV = Math.Round(double.Parse(cariBakiyeDebit, CultureInfo.InvariantCulture), 2);
            var cariBakiyeCredit = (string)cariBilgi.CREDIT;
            double cariBakiyeCreditDV = Math.Round(double.Parse(cariBakiyeCredit, CultureInfo.InvariantCulture), 2);
            double netGenelToplam = Math.Round(double.Parse((string)siparisBilgi.SIPARIS_BASLIK.TOPLAMLAR.GENEL_TOPLAM.value,CultureInfo.InvariantCulture),2);
            // Pesin and Iade are treated as flags: only the value 1 selects their branch, and any
            // other value falls to the else path.
            int Pesin = siparisBilgi.SIPARIS_BASLIK.PARAMETRELER.PESIN;
            int Iade = siparisBilgi.SIPARIS_BASLIK.PARAMETRELER.IADE;

            int pesin_Satis_Cari_Islemi = siparisBilgi.SIPARIS_BASLIK.PARAMETRELER.PESIN_SATIS_CARI_ISLEMI;
            
            // bakiyeD stays 0 when pesin_Satis_Cari_Islemi is anything other than 0.
            double bakiyeD = 0;
            if(pesin_Satis_Cari_Islemi == 0)
            {
                if(Pesin == 1)
                {
                    // For a cash sale the order total is left out, e.g. debit 100.00 and credit
                    // 40.00 give 60.00.
                    bakiyeD = cariBakiyeDebitDV - cariBakiyeCreditDV;
                }
                else
                {
               
                    if(Iade == 1)
                    {
               
                     // A return subtracts the order total: 100.00 - 40.00 - 25.50 = 34.50.
                     bakiyeD = cariBakiyeDebitDV - cariBakiyeCreditDV - netGenelToplam;
                    }
                    else
                    {
                    // A normal credit sale adds the order total: 100.00 - 40.00 + 25.50 = 85.50.
                    bakiyeD = cariBakiyeDebitDV - cariBakiyeCreditDV + netGenelToplam;

                    }

                }
            }
          
            //Daha sonra .txt olarak fişe kaydedilecekler
            List<SiparisDetayView> siparisDetayView = new List<SiparisDetayView>();
            var siparisViewBilgi = new SiparisView()
            {
                FICHENO = fisNo,
                 
                CARI_KODU = cariBilgi.CODE,

                CLCARD_DEFINITION = cariBilgi.DEFINITION_,

                TAXNR = cariBilgi.TAXNR,
                 
                TAXOFFICE = cariBilgi.TAXOFFICE,

                TCKNO = cariBilgi.TCKNO,
                 
                TELNRS1 = cariBilgi.TELNRS1,

                TELNRS2 = cariBilgi.TELNRS2,

                ADDR1 = cariBilgi.ADDR1,

                ADDR2 = cariBilgi.ADDR2,

                CITY = cariBilgi.CITY,

                EMAILADDR = cariBilgi.EMAILADDR,

                FAXNR = cariBilgi.FAXNR,
 
                TOWN = cariBilgi.TOWN,

                CLCARD_DEFINITION2 = cariBilgi.DEFINITION2,

                BAKIYE = decimal.Parse(bakiyeD.ToString(), NumberStyles.Float)


            };


            // Aşağıdaki oluşturulacak txt dosyasına kaydedeceğim.
            long zamanDamgasi = ToUnixTimestamp(DateTime.Now) * 10;
            // The file name is the ToUnixTimestamp value times ten. If a file with that name
            // already exists, it is not truncated, and the writes below append to it.
            var newFilePath = $"c:\\TEMP\\{zamanDamgasi}.txt";
            //Dosya var mı yok mu kontrol mekanizması 
            if (!File.Exists(newFilePath))
            {
                // Eğer dosya yoksa dosyayı oluştur
                File.Create(newFilePath).Close();
            }

            // One-based counter of item lines, used as the suffix of each line's identifier.
            int ilkSayac = 0;

            // List that maps a VAT rate (Oran) to a section number (Kisim), looked up for each
            // item below.
            var kdvOranKisimListesi = new YardimciMetodlar().KdvOranKisimDoldur();

            foreach (var siparis in siparisBilgi.SIPARIS_DETAYLARI)
            {
                ilkSayac++;
                var kdvOrani = (double)siparis.VAT;
                string stokAdi = siparis.STOCK_NAME;
                // Birim fiyat ve discountu kuruş mertebesine çeviriyorum anca öyle kdvleri hesaplayola;
                decimal discountsizBirimFiyat = Math.Round(decimal.Parse((string)siparis.PRICE, CultureInfo.InvariantCulture), 2);
                decimal birimAdet = Math.Round(decimal.Parse((string)siparis.AMOUNT, CultureInfo.InvariantCulture), 2);
                string birimAdi = (string)siparis.UNITLINE_NAME;
                var discount_1 = double.Parse((string)siparis.DISCOUNT1, CultureInfo.InvariantCulture);
                var discount_2 = double.Parse((string)siparis.DISCOUNT2, CultureInfo.InvariantCulture);
                var discount_3 = double.Parse((string)siparis.DISCOUNT3, CultureInfo.InvariantCulture);
                // VATINC decides whether PRICE already includes VAT: 0 means it does not, and any
                // other value means it does.
                var vatInc = short.Parse((string)siparis.VATINC, CultureInfo.InvariantCulture);


                if (vatInc == 0)
                {
                    // The net price is first grossed up by VAT, then the three discounts are
                    // applied one after another as multipliers rather than summed. For example,
                    // 10.00 with VAT 18 and DISCOUNT1 10 gives 10.00 × 1.18 = 11.80, then × 0.90 =
                    // 10.62.
                    discountsizBirimFiyat *= (decimal.One + decimal.Parse(kdvOrani.ToString()) / 100);
                    discountsizBirimFiyat *= (decimal.One - decimal.Parse(discount_1.ToString()) / 100);
                    discountsizBirimFiyat *= (decimal.One - decimal.Parse(discount_2.ToString()) / 100);
                    discountsizBirimFiyat *= (decimal.One - decimal.Parse(discount_3.ToString()) / 100);
                }
                else
                {
                    // The price already includes VAT, so only the chained discounts apply: 10.00
                    // with discounts 10 and 5 gives 10.00 × 0.90 × 0.95 = 8.55.
                    discountsizBirimFiyat *= (decimal.One - decimal.Parse(discount_1.ToString()) / 100);
                    discountsizBirimFiyat *= (decimal.One - decimal.Parse(discount_2.ToString()) / 100);
                    discountsizBirimFiyat *= (decimal.One - decimal.Parse(discount_3.ToString()) / 100);
                }

                // Rounded only after all the multiplications, so intermediate values keep full
                // decimal precision.
                discountsizBirimFiyat = Math.Round(discountsizBirimFiyat, 2);

                var siparisDtView = new SiparisDetayView()
                {
                    //TXT  oluştururken gerekli alanlar
                    //Dış Bilgiler
                    ORDFICHEREF = -1, // -1 olarak gonderiyoruz
                    UNIT_BARCODE = (string)siparis.UNIT_BARCODE,
                    AMOUNT = birimAdet,
                    PRICE = discountsizBirimFiyat,
                    VAT = kdvOrani,
                    STOCK_NAME = stokAdi,
                    DISCOUNT1 = discount_1,
                    DISCOUNT2 = discount_2,
                    DISCOUNT3 = discount_3,
                    UNITLINE_NAME = birimAdi,
                    VATINC = vatInc,
                    STOK_KODU = (string)siparis.STOCK_CODE,
                    CARI_DEBIT = decimal.Parse(bakiyeD.ToString(CultureInfo.InvariantCulture),CultureInfo.InvariantCulture),
                    CARI = cariBilgi.DEFINITION_
                };
                // A new writer in append mode is opened and disposed for each item, so each line
                // is flushed to disk before the next item is processed.
                using (StreamWriter tw = new StreamWriter(newFilePath, true))
                {
                    int element = 1;
                    // The item's VAT rate is compared to the list as an exact double; with no
                    // match, the section stays 1.
                    var kdvOrani1 = kdvOranKisimListesi.Where(a => a.Oran ==  kdvOrani).FirstOrDefault();
                    
                    if(kdvOrani1 !=  null)
                    {
                        element = kdvOrani1.Kisim;
                    }

                    // ToString uses the current culture, so commas are replaced with dots to keep
                    // prices and quantities in dot-decimal form. The last field joins the
                    // timestamp and the counter, e.g. timestamp 1234560 and the third item give
                    // 12345603.
                    string eklenecekSiparis = $"S,1,______,_,__;{stokAdi};{discountsizBirimFiyat.ToString().Replace(",",".")};{birimAdet.ToString().Replace(",",".")};1;1;{element};\"0\";{zamanDamgasi}{ilkSayac};";
                    
                    
                        tw.WriteLine(eklenecekSiparis);
                    
                    
                }
             
               
            }

            //Sondaki gerekli bilgiler 

            using (StreamWriter tw = new StreamWriter(newFilePath, true))
            {
                // Written after the loop with its own append-mode writer, so it is always the
                // final line, even when the order has no details.
                string eklenecekSiparis = $"T,1,______,_,__;" ;


                tw.WriteLine(eklenecekSiparis);
            
            }
        }
    }
}
