// A stand-in for DevExpress.XtraReports.UI.Band, because DevExpress (licensed) is not served by NuGet.
// Kind is the DevExpress band type name (ReportHeaderBand, PageHeaderBand, DetailBand, ReportFooterBand, ...).
using System.Collections.Generic;

namespace DevExpress.XtraReports.UI
{
    public class Band
    {
        public Band(string kind, string name)
        {
            Kind = kind;
            Name = name;
        }

        public string Kind { get; private set; }

        public string Name { get; private set; }

        public List<XRLabel> Controls { get; } = new List<XRLabel>();

        public bool IsDetail
        {
            get { return Kind == "DetailBand"; }
        }

        public bool IsFooter
        {
            get { return Kind.Contains("Footer"); }
        }
    }
}
