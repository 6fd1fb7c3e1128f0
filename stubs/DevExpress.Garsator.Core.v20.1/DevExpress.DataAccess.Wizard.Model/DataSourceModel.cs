// Stand-in for the control suite's data source model (absent framework).
namespace DevExpress.DataAccess.Wizard.Model {
    public class DataSourceModel {
    }
}
