// Stand-in for the control suite's join editor presenter contract (absent framework).
namespace DevExpress.DataAccess.Native.Sql.QueryBuilder {
    public interface IJoinEditorPresenter {
    }
}
