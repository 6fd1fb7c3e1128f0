// Stand-in for the control suite's generic configure federated query page (absent framework).
namespace DevExpress.DataAccess.Wizard.Presenters {
    public class ConfigureFederatedQueryPage<TModel> {
    }
}
