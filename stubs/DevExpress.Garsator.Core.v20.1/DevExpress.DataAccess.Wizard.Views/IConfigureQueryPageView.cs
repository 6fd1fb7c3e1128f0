// Stand-in for the control suite's configure query page view contract (absent framework).
namespace DevExpress.DataAccess.Wizard.Views {
    public interface IConfigureQueryPageView {
    }
}
