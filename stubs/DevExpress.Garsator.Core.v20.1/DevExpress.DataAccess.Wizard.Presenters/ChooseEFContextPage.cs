// Stand-in for the control suite's choose EF context page (absent framework).
namespace DevExpress.DataAccess.Wizard.Presenters {
    public class ChooseEFContextPage : DevExpress.DataAccess.Wizard.Views.IChooseEFContextPageView {
    }
}
