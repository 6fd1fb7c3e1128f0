// Stand-in for the control suite's choose data source type page view contract (absent framework).
namespace DevExpress.DataAccess.Wizard.Views {
    public interface IChooseDataSourceTypePageView {
    }
}
