// Stand-in for the control suite's multi query item (absent framework).
namespace DevExpress.DataAccess.Wizard.Presenters {
    public class MultiQueryItem {
    }
}
