// Stand-in for the control suite's choose EF data member page (absent framework).
namespace DevExpress.DataAccess.Wizard.Presenters {
    public class ChooseEFDataMemberPage : DevExpress.DataAccess.Wizard.Views.IChooseEFDataMemberPageView {
    }
}
