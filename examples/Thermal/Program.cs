using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using MELVEREX.Entities.Objects;
using Printer.Plugin.Thermal;

namespace Thermal.Example
{
    /// <summary>
    /// Prints the receipt of a three-line order with the plug-in to the printer "Perakende" (here a CUPS-PDF queue,
    /// see README), and saves the same page drawn by the plug-in as fis.png to look at.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var satirlar = new List<SiparisDetayView>
            {
                new SiparisDetayView { ORDFICHEREF = 1042, STOCK_NAME = "Ayran 300 ml", AMOUNT = 2, UNITLINE_NAME = "ADET", PRICE = 7.50m, CARI = "Perakende Müşteri", CARI_DEBIT = 0m },
                new SiparisDetayView { ORDFICHEREF = 1042, STOCK_NAME = "Lahmacun", AMOUNT = 3, UNITLINE_NAME = "ADET", PRICE = 45m },
                new SiparisDetayView { ORDFICHEREF = 1042, STOCK_NAME = "Künefe", AMOUNT = 1, UNITLINE_NAME = "PORSIYON", PRICE = 90m },
            };
            var yazici = new Yazici(satirlar, 0m);

            var yazicilar = PrinterSettings.InstalledPrinters.Cast<string>().ToList();
            Console.WriteLine("Yazıcılar: " + string.Join(", ", yazicilar));
            if (!yazicilar.Contains("Perakende"))
            {
                Console.Error.WriteLine("\"Perakende\" yazıcısı kurulu değil (README: CUPS-PDF kuyruğu).");
                return 1;
            }
            yazici.HesapFisiYazdir();
            Console.WriteLine("Hesap fişi \"Perakende\" yazıcısına gönderildi.");

            // The page as the plug-in draws it, on an 80 mm roll.
            string dosya = args.Length > 0 ? args[0] : "fis.png";
            using (var sayfa = new Bitmap(315, 500))
            {
                using (var g = Graphics.FromImage(sayfa))
                {
                    g.Clear(Color.White);
                    var alan = new Rectangle(0, 0, sayfa.Width, sayfa.Height);
                    typeof(Yazici).GetMethod("pdoc_PrintPage", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(yazici, new object[] { new PrintDocument(), new PrintPageEventArgs(g, alan, alan, null) });
                }
                sayfa.Save(dosya);
            }
            Console.WriteLine("Fişin görüntüsü: " + dosya);
            return 0;
        }
    }
}
