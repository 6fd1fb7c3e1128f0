/*
 * Wraps a selection entry of a federated query as a table view model for the query builder
 * diagram, and adds the name of its data source.
 */
using DevExpress.DataAccess.Native.DataFederation.QueryBuilder;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.POCO;
using DevExpress.Garsator.DataAccess.Native.QueryBuilder;

namespace DevExpress.Garsator.DataAccess.Native.DataFederation {
    [POCOViewModel]
    public class QueryBuilderTable : QueryBuilderTableBase {
        internal new SelectionItemData TableItemData { get { return (SelectionItemData)base.TableItemData; } }
        public new static QueryBuilderTable Create(SelectionItemData tableItemData) {
            // ViewModelSource builds a POCO view model, which is why the constructor is protected
            // and instances come from Create.
            return ViewModelSource.Create(() => new QueryBuilderTable(tableItemData));
        }
        protected QueryBuilderTable(SelectionItemData tableItemData) : base(tableItemData) { }
        public string SourceName {
            get {
                // Gives null when the selection's data source is not a DataComponentBase.
                return (TableItemData.Source.DataSource as DevExpress.DataAccess.DataComponentBase)?.Name;
            }
        }
    }
}
