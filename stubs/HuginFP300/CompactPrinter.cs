// A stand-in for the Hugin FP300 SDK's CompactPrinter, because the vendor SDK is not served by NuGet and no fiscal
// printer is attached here. It keeps the receipts it is sent (Fisler: lines, payments, closed or not) and appends
// each command to a log file, HuginFP300.log in the temp folder (or the file named by HUGIN_KAYIT_DOSYASI).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Hugin.POS.CompactPrinter.FP300
{
    public class CompactPrinter : ICompactPrinter
    {
        public const int HataYok = 0;
        public const int HataFisAcikDegil = 3;
        public const int HataEslesmeYok = 8;

        private readonly object kilit = new object();
        private object commObject;
        private int fisNo;

        public class FisSatiri
        {
            public string Ad;
            public string Barkod;
            public decimal Miktar;
            public decimal Fiyat;
            public int Kisim;
        }

        public class Odeme
        {
            public int Tip;
            public int Sira;
            public decimal Tutar;
        }

        public class Fis
        {
            public int No;
            public List<FisSatiri> Satirlar = new List<FisSatiri>();
            public List<Odeme> Odemeler = new List<Odeme>();
            public bool Kapali;

            public decimal Toplam
            {
                get { return Satirlar.Sum(s => Math.Round(s.Miktar * s.Fiyat, 2)); }
            }
        }

        public List<Fis> Fisler { get; } = new List<Fis>();

        public string FiscalRegisterNo { get; set; }

        public int PrinterBufferSize
        {
            get { return 4096; }
        }

        public static string KayitDosyasi
        {
            get
            {
                string d = Environment.GetEnvironmentVariable("HUGIN_KAYIT_DOSYASI");
                return string.IsNullOrEmpty(d) ? Path.Combine(Path.GetTempPath(), "HuginFP300.log") : d;
            }
        }

        /// <summary>
        /// Pairing here only checks that commObject, info and FiscalRegisterNo are set, then stores
        /// commObject and writes a log line. The SDK instead exchanges the match with the printer
        /// over that connection, so only there can a device answer make it fail.
        /// </summary>
        public bool Connect(object commObject, DeviceInfo info)
        {
            if (commObject == null || info == null || string.IsNullOrEmpty(FiscalRegisterNo))
                return false;
            this.commObject = commObject;
            Kaydet("ESLESME " + FiscalRegisterNo + " " + info.Brand + " " + info.Model + " " + info.TerminalNo);
            return true;
        }

        public void SetCommObject(object commObject)
        {
            this.commObject = commObject;
        }

        public string PrintDocumentHeader()
        {
            lock (kilit)
            {
                if (commObject == null) return Cevap(HataEslesmeYok);
                fisNo++;
                Fisler.Add(new Fis { No = fisNo });
                Kaydet("FIS BASLAT " + fisNo);
                return Cevap(HataYok, fisNo.ToString());
            }
        }

        public string PrintItem(int pluNo, decimal quantity, decimal price, string name, string barcode, int deptId, int weighable)
        {
            lock (kilit)
            {
                Fis fis = AcikFis();
                if (fis == null) return Cevap(HataFisAcikDegil);
                fis.Satirlar.Add(new FisSatiri { Ad = name, Barkod = barcode, Miktar = quantity, Fiyat = price, Kisim = deptId });
                Kaydet("SATIR " + name + " " + S(quantity) + " x " + S(price) + " KDV" + deptId + " " + barcode);
                return Cevap(HataYok, S(fis.Toplam));
            }
        }

        public string PrintSubtotal(bool stoppay)
        {
            lock (kilit)
            {
                Fis fis = AcikFis();
                if (fis == null) return Cevap(HataFisAcikDegil);
                Kaydet("ARATOPLAM " + S(fis.Toplam));
                return Cevap(HataYok, S(fis.Toplam), S(fis.Odemeler.Sum(o => o.Tutar)));
            }
        }

        public string PrintPayment(int paymentType, int index, decimal paidTotal)
        {
            lock (kilit)
            {
                Fis fis = AcikFis();
                if (fis == null) return Cevap(HataFisAcikDegil);
                fis.Odemeler.Add(new Odeme { Tip = paymentType, Sira = index, Tutar = paidTotal });
                Kaydet("ODEME tip " + paymentType + " " + S(paidTotal));
                return Cevap(HataYok, S(fis.Toplam), S(fis.Odemeler.Sum(o => o.Tutar)));
            }
        }

        public string CloseReceipt(bool slipCopy)
        {
            lock (kilit)
            {
                Fis fis = AcikFis();
                if (fis == null) return Cevap(HataFisAcikDegil);
                fis.Kapali = true;
                Kaydet("FIS KAPAT " + fis.No);
                return Cevap(HataYok, fis.No.ToString());
            }
        }

        private Fis AcikFis()
        {
            return Fisler.LastOrDefault(f => !f.Kapali);
        }

        private static string Cevap(int hata, params string[] parametreler)
        {
            return hata + "|0" + string.Concat(parametreler.Select(p => "|" + p));
        }

        private static string S(decimal d)
        {
            return d.ToString("0.00##", CultureInfo.InvariantCulture);
        }

        private void Kaydet(string satir)
        {
            try
            {
                File.AppendAllText(KayitDosyasi, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + FiscalRegisterNo + " " + satir + Environment.NewLine);
            }
            catch (IOException)
            {
            }
        }
    }
}
