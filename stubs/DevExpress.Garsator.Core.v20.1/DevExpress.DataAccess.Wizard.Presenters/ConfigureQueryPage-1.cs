// Stand-in for the control suite's generic configure query page (absent framework).
namespace DevExpress.DataAccess.Wizard.Presenters {
    public class ConfigureQueryPage<TModel> {
    }
}
