// Stand-in for the control suite's connection properties page view contract (absent framework).
namespace DevExpress.DataAccess.Wizard.Views {
    public interface IConnectionPropertiesPageView {
    }
}
