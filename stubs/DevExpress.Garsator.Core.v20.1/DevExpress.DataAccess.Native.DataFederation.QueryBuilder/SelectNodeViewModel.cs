// Stand-in for the control suite's select node view model (absent framework).
namespace DevExpress.DataAccess.Native.DataFederation.QueryBuilder {
    public class SelectNodeViewModel {
    }
}
