/*
 * A diagram connector that forwards relation edits to the view of its QueryBuilderDiagramControl.
 */
using DevExpress.Data;
using DevExpress.Diagram.Core;
using DevExpress.DataAccess.Sql;
using DevExpress.Garsator.DataAccess.Native.QueryBuilder;
using DevExpress.Garsator.DataAccess.QueryBuilder;
using DevExpress.Xpo.DB;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class QueryBuilderDiagramConnector : QueryBuilderDiagramConnectorBase {
        /// <summary>
        /// Hides the base method with a typed cast, so the connector must sit in a
        /// QueryBuilderDiagramControl.
        /// </summary>
        public new QueryBuilderDiagramControl GetDiagram() { return (QueryBuilderDiagramControl)base.GetDiagram(); }
        protected override void EditRelation(string parentTable, string parentColumn, string nestedTable, string nestedColumn) {
            // The view is used without a null check.
            var view = GetDiagram().View;
            view.EditRelation(parentTable, parentColumn, nestedTable, nestedColumn);
        }
    }
}
