// A stand-in for DevExpress.XtraReports.Parameters.ParameterCollection, because DevExpress (licensed) is not served
// by NuGet: report parameters by name (an unknown name gives null, as DevExpress does).
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.XtraReports.Parameters
{
    public class ParameterCollection : Collection<Parameter>
    {
        public Parameter this[string name]
        {
            get { return this.FirstOrDefault(p => p.Name == name); }
        }
    }
}
