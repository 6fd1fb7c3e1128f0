// Stand-in for the control suite's data source type (absent framework).
namespace DevExpress.DataAccess.Wizard.Model {
    public class DataSourceType {
    }
}
