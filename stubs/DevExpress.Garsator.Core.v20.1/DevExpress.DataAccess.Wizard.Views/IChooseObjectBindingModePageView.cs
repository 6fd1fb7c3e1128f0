// Stand-in for the control suite's choose object binding mode page view contract (absent framework).
namespace DevExpress.DataAccess.Wizard.Views {
    public interface IChooseObjectBindingModePageView {
    }
}
