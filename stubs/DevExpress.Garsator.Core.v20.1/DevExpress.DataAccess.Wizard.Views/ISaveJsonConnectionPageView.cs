// Stand-in for the control suite's save json connection page view contract (absent framework).
namespace DevExpress.DataAccess.Wizard.Views {
    public interface ISaveJsonConnectionPageView {
    }
}
