/*
 * Loads the named layout from Tasarim/TupBarkod and feeds it the one card repeated adet times, so
 * each copy is one record, then prints it on the given printer.
 */
using System;
using System.Linq;
using DevExpress.XtraReports.UI;
using MELVEREX.Model;

namespace PL_WINFORMS.barkod
{
    // Tüpün kimlik kartı etiketini basar: seçilen Tasarim/TupBarkod tasarımı, istenen adet kadar, seçilen yazıcıda.
    public class BarkodYazdirTup
    {
        public void Yazdir(ZEN_VW_001_01_TUP_KIMLIK_KARTI tupKimlikKarti, int adet, string yaziciAdi, string tasarimAdi)
        {
            var report = new XtraReport();
            report.LoadLayout(AppDomain.CurrentDomain.BaseDirectory + "/Tasarim/TupBarkod/" + tasarimAdi);
            // A negative count is clamped to 0, which gives an empty list; 3 gives three identical
            // records.
            report.DataSource = Enumerable.Repeat(tupKimlikKarti, Math.Max(adet, 0)).ToList();
            report.PrinterName = yaziciAdi;
            report.ShowPrintMarginsWarning = false;
            new ReportPrintTool(report).Print(yaziciAdi);
        }
    }
}
