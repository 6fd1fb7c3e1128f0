// Stand-in for the control suite's query builder view model (absent framework).
namespace DevExpress.DataAccess.Native.Sql.QueryBuilder {
    public class QueryBuilderViewModel {
        public SelectionItemData.List Selection { get; set; }
        public void OnAddRelation(object arg0, object arg1, object arg2, object arg3, System.Action<string, string, string, string> arg4) { }
        public void OnColumnAddToQueryGrid(object arg0, object arg1, object arg2, object arg3) { }
        public void OnColumnChangeGroupBy(object arg0, object arg1) { }
        public void OnColumnChangeSortedAsc(object arg0, object arg1) { }
        public void OnColumnChangeSortedDesc(object arg0, object arg1) { }
        public void OnEditJoin(object arg0, System.Func<IJoinEditorView> arg1) { }
        public void OnEditRelation(object arg0, object arg1, object arg2, object arg3, System.Func<IJoinEditorView> arg4, System.Func<string, string, bool> arg5) { }
        public void OnJoinWithForeignKey(object arg0, object arg1) { }
        public void OnRemoveRelation(object arg0, object arg1, object arg2, object arg3, System.Func<System.Collections.Generic.IEnumerable<string>, bool> arg4) { }
        public void OnTableAddToSelection(object arg0, System.Func<IJoinEditorView> arg1) { }
        public void OnTableRemoveFromSelection(object arg0, System.Func<System.Collections.Generic.IEnumerable<string>, bool> arg1) { }
    }
}
