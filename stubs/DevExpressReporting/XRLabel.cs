// A stand-in for DevExpress.XtraReports.UI.XRLabel, because DevExpress (licensed) is not served by NuGet:
// a label with a fixed Text or an expression ("[Field.Sub]", "?Parameter", "'text'", joined by '+',
// FormatString('{0:n2}', ...)) that the renderer evaluates.
namespace DevExpress.XtraReports.UI
{
    public class XRLabel
    {
        public string Name { get; set; }

        public string Text { get; set; }

        public string Expression { get; set; }
    }
}
