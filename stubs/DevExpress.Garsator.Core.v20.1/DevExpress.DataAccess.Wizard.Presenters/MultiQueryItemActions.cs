// Stand-in for the control suite's multi query item actions (absent framework).
namespace DevExpress.DataAccess.Wizard.Presenters {
    [System.Flags]
    public enum MultiQueryItemActions {
        None = 0,
        CanAddQuery = 1,
    }
}
