// A stand-in for the Ingenico GMP3 fiscal device (ECR) behind GMPSmartDLL, because neither the vendor library nor the
// device is here. It keeps one interface (handle 1), the pairing state, the device's tax and department tables, and
// every ticket it is sent (Fisler: items, payments, closed or voided); each step is appended to GMP3.log in the temp
// folder (or the file named by GMP_KAYIT_DOSYASI).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace GmpSampleSim
{
    public static class GmpCihaz
    {
        public const uint ArayuzHandle = 1;

        // The device's programmed VAT rates (in hundredths of a percent) and departments (each bound to one rate).
        internal static readonly int[] KdvOranlari = { 0, 100, 800, 1800, 1000, 2000, 0, 0 };

        public class Fis
        {
            public ulong Handle;
            public TTicketType Tip;
            public List<ST_ITEM> Kalemler = new List<ST_ITEM>();
            public List<ST_PAYMENT_REQUEST> Odemeler = new List<ST_PAYMENT_REQUEST>();
            public bool Kapali;
            public bool Iptal;

            public uint Toplam
            {
                get { return (uint)Kalemler.Sum(k => Math.Round((decimal)k.amount * k.count / 1000m)); }
            }

            public uint Odenen
            {
                get { return (uint)Odemeler.Sum(o => (long)o.payAmount); }
            }
        }

        private static readonly object kilit = new object();
        private static ulong sonHandle;

        public static bool Eslesti { get; internal set; }

        public static List<Fis> Fisler { get; } = new List<Fis>();

        public static string KayitDosyasi
        {
            get
            {
                string d = Environment.GetEnvironmentVariable("GMP_KAYIT_DOSYASI");
                return string.IsNullOrEmpty(d) ? Path.Combine(Path.GetTempPath(), "GMP3.log") : d;
            }
        }

        internal static object Kilit
        {
            get { return kilit; }
        }

        internal static Fis AcikFis()
        {
            return Fisler.LastOrDefault(f => !f.Kapali);
        }

        internal static Fis Bul(ulong handle)
        {
            return Fisler.FirstOrDefault(f => f.Handle == handle && !f.Kapali);
        }

        internal static Fis YeniFis()
        {
            var f = new Fis { Handle = ++sonHandle + 0x1000, Tip = TTicketType.TProcessSale };
            Fisler.Add(f);
            return f;
        }

        internal static void Kaydet(string satir)
        {
            try
            {
                File.AppendAllText(KayitDosyasi, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + satir + Environment.NewLine);
            }
            catch (IOException)
            {
            }
        }

        internal static ST_TICKET Bilet(Fis f)
        {
            return new ST_TICKET
            {
                TransactionNo = (uint)f.Handle,
                TotalReceiptAmount = f.Toplam,
                TotalReceiptPayment = f.Odenen,
                totalNumberOfItems = (ushort)f.Kalemler.Count,
                ticketType = (byte)f.Tip
            };
        }
    }
}
