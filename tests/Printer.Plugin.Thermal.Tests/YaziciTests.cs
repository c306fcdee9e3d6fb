/*
 * Tests the thermal receipt's "Hesap" total line without a printer. FisiCiz raises the plug-in's
 * private page handler by reflection onto a white bitmap. HesapSatiriAyni then draws the expected
 * text on a second bitmap at the computed row and compares that band pixel by pixel. Each test
 * builds the same three order lines from Satirlar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using MELVEREX.Entities.Objects;
using Printer.Plugin.Thermal;
using Xunit;

namespace Printer.Plugin.Thermal.Tests
{
    public class YaziciTests
    {
        /// <summary>
        /// Three lines of one order fiche. Only the first sets the customer fields. Their amounts
        /// times prices sum to 240.00.
        /// </summary>
        private static List<SiparisDetayView> Satirlar()
        {
            return new List<SiparisDetayView>
            {
                new SiparisDetayView { ORDFICHEREF = 7, STOCK_NAME = "Ayran", AMOUNT = 2, UNITLINE_NAME = "ADET", PRICE = 7.50m, CARI = "Perakende", CARI_DEBIT = 0m },
                new SiparisDetayView { ORDFICHEREF = 7, STOCK_NAME = "Lahmacun", AMOUNT = 3, UNITLINE_NAME = "ADET", PRICE = 45m },
                new SiparisDetayView { ORDFICHEREF = 7, STOCK_NAME = "Künefe", AMOUNT = 1, UNITLINE_NAME = "PORSIYON", PRICE = 90m },
            };
        }

        // Runs the plug-in's page drawing (its PrintPage handler) on a bitmap page of an 80 mm roll. Mono's
        // PrintDocument.Print() wants an installed printer, so the page event is raised here directly.
        private static Bitmap FisiCiz(List<SiparisDetayView> satirlar, decimal genelToplam)
        {
            var yazici = new Yazici(satirlar, genelToplam);
            // The handler is private, so it is looked up by name. If it is renamed, this returns
            // null and Invoke throws.
            var sayfaCiz = typeof(Yazici).GetMethod("pdoc_PrintPage", BindingFlags.Instance | BindingFlags.NonPublic);
            var sayfa = new Bitmap(315, 600);
            using (var g = Graphics.FromImage(sayfa))
            {
                g.Clear(Color.White);
                var alan = new Rectangle(0, 0, sayfa.Width, sayfa.Height);
                // The whole bitmap serves as both margin and page bounds. The sender is a fresh
                // PrintDocument and the page settings are null.
                sayfaCiz.Invoke(yazici, new object[] { new PrintDocument(), new PrintPageEventArgs(g, alan, alan, null) });
            }
            return sayfa;
        }

        // The line "Hesap: <total> TL" sits under the header (133 px) and 40 px per order line.
        private static bool HesapSatiriAyni(Bitmap fis, int satirSayisi, string beklenen)
        {
            // With three lines, y = 133 + 40 * 3 = 253.
            int y = 133 + 40 * satirSayisi;
            using (var ornek = new Bitmap(fis.Width, fis.Height))
            using (var g = Graphics.FromImage(ornek))
            {
                g.Clear(Color.White);
                // The font, brush and x = 8 must match the receipt's own drawing, or no band will
                // ever match.
                g.DrawString(beklenen, new Font("Verdana", 14, FontStyle.Bold), new SolidBrush(Color.Black), 8, y);
                bool murekkepVar = false;
                for (int py = y; py < y + 24; py++)
                    for (int px = 0; px < fis.Width; px++)
                    {
                        if (fis.GetPixel(px, py) != ornek.GetPixel(px, py)) return false;
                        if (ornek.GetPixel(px, py).ToArgb() != Color.White.ToArgb()) murekkepVar = true;
                    }
                // The band must also contain ink, so a blank row on both bitmaps does not count as
                // a match.
                return murekkepVar;
            }
        }

        [Fact]
        public void HesapFisi_SatirToplaminiYazar()
        {
            var fis = FisiCiz(Satirlar(), 0m);

            // 2 x 7,50 + 3 x 45 + 1 x 90 = 240,00
            Assert.True(HesapSatiriAyni(fis, 3, "Hesap: " + Math.Round(240.00m, 2) + " TL"));
            // A wrong total must fail, which shows the pixel comparison tells texts apart.
            Assert.False(HesapSatiriAyni(fis, 3, "Hesap: " + Math.Round(225.00m, 2) + " TL"));
        }

        [Fact]
        public void HesapFisi_GenelToplamVerildiyseOnuYazar()
        {
            var fis = FisiCiz(Satirlar(), 199.90m);

            // With a non-zero general total, the test expects that value instead of the 240.00
            // line sum.
            Assert.True(HesapSatiriAyni(fis, 3, "Hesap: " + Math.Round(199.90m, 2) + " TL"));
        }
    }
}
