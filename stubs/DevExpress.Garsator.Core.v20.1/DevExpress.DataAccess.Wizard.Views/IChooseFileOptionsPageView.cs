// Stand-in for the control suite's choose file options page view contract (absent framework).
namespace DevExpress.DataAccess.Wizard.Views {
    public interface IChooseFileOptionsPageView {
    }
}
