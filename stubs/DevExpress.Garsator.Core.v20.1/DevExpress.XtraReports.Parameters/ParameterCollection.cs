// Stand-in for the control suite's report parameter collection (absent framework).
using System.Collections.ObjectModel;
namespace DevExpress.XtraReports.Parameters {
    public class ParameterCollection : Collection<Parameter> {
    }
}
