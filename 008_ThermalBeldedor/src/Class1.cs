/*
 * Prints a receipt to a named printer from a list of order detail rows. The constructor stores the
 * rows and a grand total. HesapFisiYazdir attaches pdoc_PrintPage as the page handler and, when
 * rows exist, prints without showing any dialog. The handler draws a header, two lines per row, a
 * total, account details and a closing line, moving a shared y offset down the page. Row 0
 * supplies the receipt number and the account fields.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using MELVEREX.Entities;
using MELVEREX;

using MELVEREX.Entities.Objects;

namespace Printer.Plugin.Thermal
{
    public class Yazici
    {
        /// <summary>
        /// Rows to print; the first row also supplies the receipt number, account name and balance.
        /// </summary>
        List<SiparisDetayView> siparisDetaylari;
        /// <summary>
        /// Percentage discount; when nonzero, the total is drawn struck out and a discounted total
        /// is drawn below it, e.g. 200 at 10 becomes 200 - 20 = 180.
        /// </summary>
        decimal indirimOrani = 0;
        /// <summary>
        /// When greater than zero, this replaces the summed row totals as the printed total; zero
        /// or less keeps the sum.
        /// </summary>
        decimal genelToplam = 0;
        public Yazici(List<SiparisDetayView> _siparisDetaylari, decimal _genelToplam)
        {
            siparisDetaylari = _siparisDetaylari;
            genelToplam = _genelToplam;
        }
        /// <summary>
        /// Printing happens only when the list has rows, so an empty list prints nothing and the
        /// handler, which reads index 0, never runs.
        /// </summary>
        public void HesapFisiYazdir()
        {
            PrintDialog pdialog = new PrintDialog();
            PrintDocument pdoc = new PrintDocument();
            PrinterSettings pset = new PrinterSettings();
            Font font = new Font("Verdana", 15);
            PaperSize paper = new PaperSize();

            pdialog.Document = pdoc;
            pdialog.Document.DefaultPageSettings.PaperSize = paper;
            // The handler must be attached before Print, because Print raises PrintPage to draw
            // the content.
            pdoc.PrintPage += new PrintPageEventHandler(pdoc_PrintPage);

            DialogResult result = DialogResult.None;
            PrintPreviewDialog pd = new PrintPreviewDialog();
            pd.Document = pdoc;

            if (siparisDetaylari.Count > 0)
            {
                // Selects the target printer by name instead of asking the user.
                pdoc.PrinterSettings.PrinterName = "Perakende";

                pdoc.Print();
            }

        }
        /// <summary>
        /// Draws the whole receipt on one page; HasMorePages is left false, so long lists are not
        /// continued onto a second page.
        /// </summary>
        private void pdoc_PrintPage(System.Object sender,
                PrintPageEventArgs e)
        {
            
            Image Logo = null;

            try
            {
            }
            catch (Exception)
            {
            }
            Graphics g = e.Graphics;
            Font font = new Font("Verdana", 10);
            float height = font.GetHeight();

            int leftMargin = 8;
            int topMargin = 0;
            // Running vertical position; each DrawString is followed by an increment that acts as
            // that line's height.
            int y = 10;

            decimal? extraHesap = siparisDetaylari[0].CARI_DEBIT;
            if (Logo != null)
            {
                g.DrawImage(Logo, leftMargin + 25, topMargin + y);
                // Reserves 120 units below the logo before the text starts.
                y += 120;
            }         
           
            g.DrawString("Fiş No: " + siparisDetaylari[0].ORDFICHEREF.ToString(), new Font("Verdana", 14), new SolidBrush(Color.Black), leftMargin, topMargin + y);
            y += 23;
            g.DrawString("Tarih: " + DateTime.Now.ToString("dd.MM.yyyy HH:mm"), new Font("Verdana", 10), new SolidBrush(Color.Black), leftMargin, topMargin + y);
            y += 20;
            string xx = "----------------------------------------------------------";
            g.DrawString(xx, new Font("Verdana", 9), new SolidBrush(Color.Black), leftMargin, topMargin + y);
            y += 20;
            string header132 = "                           KALEMLER                          ";
            g.DrawString(header132, new Font("Verdana", 9, FontStyle.Bold), new SolidBrush(Color.Black), leftMargin, topMargin + y);
            y += 20;
            g.DrawString(xx, new Font("Verdana", 9), new SolidBrush(Color.Black), leftMargin, topMargin + y);
            y += 20;
          
            decimal genelHesap = 0;             

            #region Liste icin on tanimlamalar....

            var fisRef = siparisDetaylari[0].ORDFICHEREF;
            
            #endregion

            #region Detaylari Yaz

            foreach (var item in siparisDetaylari)
            {
                // The line total is quantity times unit price, e.g. amount 2 at price 12.5 gives
                // 25.
                var toplamMiktar = float.Parse(item.AMOUNT.ToString());
                var toplamFiyat = Decimal.Parse(toplamMiktar.ToString()) * item.PRICE;   
                                
                g.DrawString(item.STOCK_NAME, new Font("Tahoma", 8), new SolidBrush(Color.Black), leftMargin, topMargin + y);
                y += 20;

                int px = 0;

                g.DrawString(toplamMiktar.ToString(), new Font("Tahoma", 8), new SolidBrush(Color.Black), leftMargin, topMargin + y);
                // Horizontal offsets estimate text width at 8 units per character, e.g. a quantity
                // of "2" puts the unit name at 16, and a four-letter unit moves the price to 16 +
                // 24 + 32 = 72.
                px = 8 + (8 * toplamMiktar.ToString().Length);

                g.DrawString(item.UNITLINE_NAME + " x", new Font("Tahoma", 8), new SolidBrush(Color.Black), leftMargin + px, topMargin + y);
                px = px + 24 + (item.UNITLINE_NAME.Length * 8);

                g.DrawString(Math.Round(item.PRICE, 2) + " TL", new Font("Tahoma", 8), new SolidBrush(Color.Black), leftMargin + px, topMargin + y);
                px = px + 32 + (Math.Round(item.PRICE, 2).ToString().Length * 8);

                g.DrawString(Math.Round(toplamFiyat, 2) + " TL", new Font("Tahoma", 8), new SolidBrush(Color.Black), leftMargin + px, topMargin + y);

                y += 20;
                // The sum stays unrounded; rounding to two places happens only when the value is
                // drawn.
                genelHesap += toplamFiyat;
            }
            // A positive grand total from the constructor overrides the computed sum.
            if(genelToplam >0)
            {
                genelHesap = genelToplam;
            }

            g.DrawString(xx, new Font("Verdana", 10), new SolidBrush(Color.Black), leftMargin, topMargin + y);
            y += 20;

            if (indirimOrani == 0)
                g.DrawString("Hesap: " + Math.Round(genelHesap, 2) + " TL", new Font("Verdana", 14, FontStyle.Bold), new SolidBrush(Color.Black), leftMargin, topMargin + y);
            else
            {
                g.DrawString("Hesap: " + Math.Round(genelHesap, 2) + " TL", new Font("Verdana", 14, FontStyle.Strikeout), new SolidBrush(Color.Black), leftMargin, topMargin + y);
                y += 24;
                g.DrawString("Hesap: " + Math.Round(genelHesap - ((genelHesap * Decimal.Parse(indirimOrani.ToString())) / 100), 2) + " TL", new Font("Verdana", 14, FontStyle.Bold), new SolidBrush(Color.Black), leftMargin, topMargin + y);
            }
            y += 24;


            // Account name and balance come from the first row only.
            if (siparisDetaylari[0] != null)
            {
                g.DrawString("Unvan:" + siparisDetaylari[0].CARI, new Font("Verdana", 10, FontStyle.Bold), new SolidBrush(Color.Black), leftMargin, topMargin + y);
                y += 24;
                g.DrawString("Bakiye:" + siparisDetaylari[0].CARI_DEBIT.ToString() + "TL", new Font("Verdana", 10, FontStyle.Bold), new SolidBrush(Color.Black), leftMargin, topMargin + y);
                y += 24;                
            }


            // Closing line at the bottom, after the total and the account details.
            g.DrawString("T E Ş E K K Ü R L E R...", new Font("Verdana", 10, FontStyle.Bold), new SolidBrush(Color.Black), leftMargin, topMargin + y);
            y += 24;
            #endregion
        }
        
    }
}
