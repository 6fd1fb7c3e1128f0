// Stand-in for the control suite's select node view model (absent framework).
using System;
using DevExpress.DataAccess.Native.Sql.QueryBuilder;
namespace DevExpress.DataAccess.Native.DataFederation.QueryBuilder {
    /// <summary>
    /// No event here is ever raised and every method body is empty, so relation and column calls
    /// change nothing here, unlike the library's view model.
    /// </summary>
    public class SelectNodeViewModel : QueryNodeViewModel {
        public event System.EventHandler AfterUpdate;
        public event EventHandler<CircularRelationWarningEventArgs> CircularRelationWarning;
        public event EventHandler<RelationUpdatingConfirmationEventArgs> RelationUpdatingConfirmation;
        public event EventHandler<RequestJoinEditorEventArgs> RequestJoinEditor;
        public event EventHandler<TablesRemovingConfirmationEventArgs> TablesRemovingConfirmation;
        public SelectionItemData.List Selection { get; set; }
        public void AddRelation(object arg0, object arg1, object arg2, object arg3) { }
        public void EditRelation(object arg0, object arg1, object arg2, object arg3) { }
        public void RemoveRelation(object arg0, object arg1, object arg2, object arg3) { }
        public void SetColumnSelected(object arg0, object arg1, object arg2) { }
    }
}
