// Stand-in for the control suite's connection properties page (absent framework).
namespace DevExpress.DataAccess.Wizard.Presenters {
    public class ConnectionPropertiesPage : DevExpress.DataAccess.Wizard.Views.IConnectionPropertiesPageView {
    }
}
