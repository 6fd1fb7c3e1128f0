// Stand-in for the control suite's choose json connection page view contract (absent framework).
using DevExpress.DataAccess.Wizard.Views;
namespace DevExpress.DataAccess.Wizard.Views {
    public interface IChooseJsonConnectionPageView : IChooseConnectionPageView {
    }
}
