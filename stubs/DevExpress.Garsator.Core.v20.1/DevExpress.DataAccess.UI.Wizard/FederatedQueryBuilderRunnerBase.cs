// Stand-in for the control suite's federated query builder runner base (absent framework).
namespace DevExpress.DataAccess.UI.Wizard {
    public class FederatedQueryBuilderRunnerBase {
    }
}
