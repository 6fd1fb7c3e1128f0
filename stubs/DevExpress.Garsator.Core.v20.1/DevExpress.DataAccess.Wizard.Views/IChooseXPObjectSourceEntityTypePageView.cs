// Stand-in for the control suite's choose XP object source entity type page view contract (absent framework).
namespace DevExpress.DataAccess.Wizard.Views {
    public interface IChooseXPObjectSourceEntityTypePageView {
    }
}
