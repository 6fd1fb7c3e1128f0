// Stand-in for the control suite's data source types (absent framework).
using System.Collections.Generic;

namespace DevExpress.DataAccess.Wizard.Model {
    public class DataSourceTypes : HashSet<DataSourceType> {
        public DataSourceTypes() { }
        public DataSourceTypes(IEnumerable<DataSourceType> arg0) { }
        public static DataSourceTypes All { get; set; }
    }
}
