// A stand-in for DevExpress.XtraReports.IReport, because DevExpress (licensed) is not served by NuGet:
// what a print tool needs from a report.
namespace DevExpress.XtraReports
{
    public interface IReport
    {
        string PrinterName { get; set; }

        // Renders the report and returns the text a printer would get.
        string CreateDocumentText();
    }
}
