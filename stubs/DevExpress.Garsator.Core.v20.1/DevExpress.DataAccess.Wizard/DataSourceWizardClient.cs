// Stand-in for the control suite's data source wizard client (absent framework).
namespace DevExpress.DataAccess.Wizard {
    public class DataSourceWizardClient<T> {
    }
}
