// Stand-in for the control suite's data source parameter base (absent framework).
namespace DevExpress.DataAccess {
    public class DataSourceParameterBase {
    }
}
