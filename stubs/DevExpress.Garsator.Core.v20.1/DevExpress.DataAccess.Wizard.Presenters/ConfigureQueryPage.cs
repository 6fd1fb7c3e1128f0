// Stand-in for the control suite's configure query page (absent framework).
namespace DevExpress.DataAccess.Wizard.Presenters {
    public class ConfigureQueryPage : DevExpress.DataAccess.Wizard.Views.IConfigureQueryPageView {
    }
}
