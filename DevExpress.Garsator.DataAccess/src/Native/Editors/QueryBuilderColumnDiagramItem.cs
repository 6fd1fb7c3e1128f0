/*
 * A query-builder column item that reaches the DiagramQueryBuilderView of its diagram, both to get
 * a message box accessor and to add relations between columns.
 */
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.DataAccess.Native.QueryBuilder;
using DevExpress.Garsator.DataAccess.QueryBuilder;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class QueryBuilderColumnDiagramItem : QueryBuilderColumnDiagramItemBase {
        /// <summary>
        /// Hides the base method with a typed cast, which fails if the item sits in another diagram
        /// type.
        /// </summary>
        public new QueryBuilderDiagramControl GetDiagram() { return (QueryBuilderDiagramControl)base.GetDiagram(); }
        /// <summary>
        /// Null when the item has no diagram.
        /// </summary>
        DiagramQueryBuilderView View => GetDiagram().With(x => x.View);
        protected override IMessageBoxAccessor GetMessageBoxAccessor() {
            // Any missing link in the chain gives a null accessor.
            return View.With(x => x.QueryBuilderUI).With(x => x.MessageBoxAccessor);
        }
        protected override void AddRelation(string parentTable, string parentColumn, string nestedTable, string nestedColumn) {
            // Unlike the accessor lookup, this call is not null-guarded and expects the view to
            // exist.
            View.AddRelation(parentTable, parentColumn, nestedTable, nestedColumn);
        }
    }
}
