// Stand-in for the control suite's choose data source name page view contract (absent framework).
namespace DevExpress.DataAccess.Wizard.Views {
    public interface IChooseDataSourceNamePageView {
    }
}
