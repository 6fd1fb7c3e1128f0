// Stand-in for the control suite's master-detail editor runner base (absent framework).
namespace DevExpress.DataAccess.Native.Sql.MasterDetail {
    public class MasterDetailRunnerBase {
        protected virtual void Close(IMasterDetailView view) { }
        protected virtual IMasterDetailRunner CreateSub(LegacyEditorSettings settings) { return default; }
        protected virtual IMasterDetailView CreateView() { return default; }
        protected virtual void Show(IMasterDetailView view) { }
    }
}
