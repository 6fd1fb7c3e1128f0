// Stand-in for the control suite's data source parameter base (absent framework).
namespace DevExpress.DataAccess {
    public class DataSourceParameterBase : DevExpress.Data.IParameter {
        public string Name { get; set; }
        public System.Type Type { get; set; }
        public object Value { get; set; }
    }
}
