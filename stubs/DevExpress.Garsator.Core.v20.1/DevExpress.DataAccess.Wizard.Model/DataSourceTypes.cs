// Stand-in for the control suite's data source types (absent framework).
namespace DevExpress.DataAccess.Wizard.Model {
    public class DataSourceTypes {
        public DataSourceTypes() { }
        public DataSourceTypes(object arg0) { }
        public static DataSourceTypes All { get; set; }
        public bool Contains(object arg0) { return default; }
    }
}
