// Stand-in for the report's data source over its parameters (absent framework).
using System.Collections.Generic;
using DevExpress.XtraReports.Parameters;
namespace DevExpress.XtraReports.Native.Parameters {
    public class ParametersDataSource {
        public IList<Parameter> Parameters { get; }
    }
}
