// Stand-in for the control suite's query type (absent framework).
namespace DevExpress.DataAccess.Wizard.Presenters {
    public class QueryType {
    }
}
