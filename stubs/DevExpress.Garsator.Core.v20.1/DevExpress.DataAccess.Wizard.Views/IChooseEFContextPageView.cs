// Stand-in for the control suite's choose EF context page view contract (absent framework).
namespace DevExpress.DataAccess.Wizard.Views {
    public interface IChooseEFContextPageView {
    }
}
