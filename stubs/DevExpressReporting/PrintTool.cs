// A stand-in for DevExpress.XtraPrinting.PrintTool, because DevExpress (licensed) is not served by NuGet.
// It does not drive a printer or show a window: Print and ShowPreviewDialog write the rendered report to a text
// file in the folder named by the appSetting RAPOR_CIKTI_KLASORU (default: <temp>/PL_WINFORMS_Raporlar).
using System;
using System.Configuration;
using System.IO;
using System.Text;
using System.Threading;

namespace DevExpress.XtraPrinting
{
    public class PrintTool
    {
        private static int sira;

        protected readonly XtraReports.IReport report;

        public PrintTool(XtraReports.IReport report)
        {
            this.report = report;
        }

        public static string CiktiKlasoru
        {
            get
            {
                string klasor = ConfigurationManager.AppSettings["RAPOR_CIKTI_KLASORU"];
                if (string.IsNullOrEmpty(klasor))
                    klasor = Path.Combine(Path.GetTempPath(), "PL_WINFORMS_Raporlar");
                return klasor;
            }
        }

        // The file the last Print/ShowPreviewDialog of this process wrote.
        public static string SonCiktiDosyasi { get; private set; }

        public void Print()
        {
            Yaz("YAZDIR", report.PrinterName);
        }

        public void Print(string printerName)
        {
            Yaz("YAZDIR", printerName);
        }

        public void ShowPreviewDialog()
        {
            Yaz("ONIZLEME", report.PrinterName);
        }

        private void Yaz(string islem, string yazici)
        {
            string klasor = CiktiKlasoru;
            Directory.CreateDirectory(klasor);
            int no = Interlocked.Increment(ref sira);
            string dosya = Path.Combine(klasor, DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + "_" + no.ToString("D4") + "_" + islem + ".txt");
            var sb = new StringBuilder();
            sb.AppendLine("ISLEM: " + islem);
            sb.AppendLine("YAZICI: " + (string.IsNullOrEmpty(yazici) ? "(varsayilan)" : yazici));
            sb.Append(report.CreateDocumentText());
            File.WriteAllText(dosya, sb.ToString(), Encoding.UTF8);
            SonCiktiDosyasi = dosya;
        }
    }
}
