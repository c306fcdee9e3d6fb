// A stand-in for DevExpress.XtraReports.UI.ReportPrintTool, because DevExpress (licensed) is not served by NuGet.
namespace DevExpress.XtraReports.UI
{
    public class ReportPrintTool : XtraPrinting.PrintTool
    {
        public ReportPrintTool(IReport report) : base(report)
        {
        }
    }
}
