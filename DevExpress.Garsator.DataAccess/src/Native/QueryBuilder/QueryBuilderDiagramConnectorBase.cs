/*
 * Diagram connector for a relation between two columns. DataItem is read from the Connection held
 * in its DataContext. Double-clicking the connector passes the table and column names at both ends
 * to the subclass for editing, with the begin item as the parent side and the end item as the
 * nested side.
 */
using DevExpress.Diagram.Core;
using DevExpress.Garsator.Diagram;
using System.Windows.Input;
using static DevExpress.Mvvm.Native.MayBe;

namespace DevExpress.Garsator.DataAccess.Native.QueryBuilder {
    public abstract class QueryBuilderDiagramConnectorBase : DiagramConnector {
        public DevExpress.Garsator.DataAccess.QueryBuilder.QueryBuilderColumnsConnector DataItem {
            get { return (DataContext as DevExpress.Garsator.Diagram.Connection).With(x => x.DataItem as DevExpress.Garsator.DataAccess.QueryBuilder.QueryBuilderColumnsConnector); }
        }

        protected override void OnPreviewMouseDoubleClick(MouseButtonEventArgs e) {
            base.OnPreviewMouseDoubleClick(e);
            // The casts require each end to be a column item whose controller's parent item holds
            // a table view model; any other item type throws here.
            var parentColumn = (QueryBuilderColumnBase)BeginItem.DataContext;
            var parentTable = (QueryBuilderTableBase)BeginItem.Controller.ParentItem.DataContext;
            var nestedColumn = (QueryBuilderColumnBase)EndItem.DataContext;
            var nestedTable = (QueryBuilderTableBase)EndItem.Controller.ParentItem.DataContext;
            EditRelation(parentTable.Name, parentColumn.Name, nestedTable.Name, nestedColumn.Name);
        }
        protected abstract void EditRelation(string parentTable, string parentColumn, string nestedTable, string nestedColumn);
    }
}
