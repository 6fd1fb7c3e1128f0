/*
 * Column view model for one child selection entry. Its read-only properties read straight from
 * that entry, so bindings update only when RaisePropertyChanged is called for them, which
 * DiagramQueryBuilderView does.
 */
using DevExpress.DataAccess.Native.Sql.QueryBuilder;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.POCO;
using DevExpress.Utils;
using DevExpress.Garsator.DataAccess.Native.QueryBuilder;
namespace DevExpress.Garsator.DataAccess.QueryBuilder
{
    [POCOViewModel]
    public class QueryBuilderColumn : QueryBuilderColumnBase
    {
        internal readonly SelectionItemData ColumnItemData;
        public static QueryBuilderColumn Create(SelectionItemData columnItemData, string displayName)
        {
            // Root entries (Parent == -1) are tables, not columns, and Guard rejects them.
            Guard.ArgumentMatch(columnItemData, "columnItemData", x => x.Parent != -1);
            // ViewModelSource.Create builds the DevExpress POCO proxy, so RaisePropertyChanged
            // works on the result; the constructor is protected, so Create is the only way to get
            // an instance.
            return ViewModelSource.Create(() => new QueryBuilderColumn(columnItemData, displayName));
        }
        protected QueryBuilderColumn(SelectionItemData columnItemData, string displayName)
            : base(columnItemData, displayName)
        {
            ColumnItemData = columnItemData;
        }
        public SelectionItemData.FKState ForeignKey { get { return ColumnItemData.ForeignKey; } }
        public bool SortedAsc { get { return ColumnItemData.SortedAsc; } }
        public bool SortedDesc { get { return ColumnItemData.SortedDesc; } }
        public bool GroupedBy { get { return ColumnItemData.GroupedBy; } }
        public bool Aggregated { get { return ColumnItemData.Aggregated; } }
    }
}
