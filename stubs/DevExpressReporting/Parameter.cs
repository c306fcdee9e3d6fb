// A stand-in for DevExpress.XtraReports.Parameters.Parameter, because DevExpress (licensed) is not served by NuGet.
namespace DevExpress.XtraReports.Parameters
{
    public class Parameter
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }
}
