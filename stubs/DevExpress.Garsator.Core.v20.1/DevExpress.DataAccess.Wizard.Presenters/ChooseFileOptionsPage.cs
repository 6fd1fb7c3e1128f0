// Stand-in for the control suite's choose file options page (absent framework).
namespace DevExpress.DataAccess.Wizard.Presenters {
    public class ChooseFileOptionsPage : DevExpress.DataAccess.Wizard.Views.IChooseFileOptionsPageView {
    }
}
