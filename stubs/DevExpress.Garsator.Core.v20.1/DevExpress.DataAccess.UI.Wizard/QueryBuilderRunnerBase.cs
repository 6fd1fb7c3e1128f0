// Stand-in for the control suite's query builder runner base (absent framework).
namespace DevExpress.DataAccess.UI.Wizard {
    public class QueryBuilderRunnerBase {
    }
}
