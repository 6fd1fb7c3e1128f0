// Stand-in for the control suite's select node view model (absent framework).
namespace DevExpress.DataAccess.Native.DataFederation.QueryBuilder {
    public class SelectNodeViewModel {
        public event System.EventHandler AfterUpdate;
        public event System.EventHandler CircularRelationWarning;
        public event System.EventHandler RelationUpdatingConfirmation;
        public event System.EventHandler RequestJoinEditor;
        public event System.EventHandler TablesRemovingConfirmation;
        public object Selection { get; set; }
        public void AddRelation(object arg0, object arg1, object arg2, object arg3) { }
        public void EditRelation(object arg0, object arg1, object arg2, object arg3) { }
        public void RemoveRelation(object arg0, object arg1, object arg2, object arg3) { }
        public void SetColumnSelected(object arg0, object arg1, object arg2) { }
    }
}
