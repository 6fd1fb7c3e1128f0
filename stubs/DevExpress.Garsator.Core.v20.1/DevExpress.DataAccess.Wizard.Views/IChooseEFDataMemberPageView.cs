// Stand-in for the control suite's choose EF data member page view contract (absent framework).
namespace DevExpress.DataAccess.Wizard.Views {
    public interface IChooseEFDataMemberPageView {
    }
}
