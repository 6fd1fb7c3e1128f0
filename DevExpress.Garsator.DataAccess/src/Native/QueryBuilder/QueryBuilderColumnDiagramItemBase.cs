/*
 * Diagram item for one column inside a query builder table container. It cannot be resized,
 * rotated, deleted, copied or edited, but it accepts drops. Dropping exactly one other column item
 * onto it asks the subclass to add a relation from the dragged column's table to this item's
 * table. If both columns share a parent, a warning naming this table is shown instead and no
 * relation is added.
 */
using System.Linq;
using System.Windows;
using DevExpress.Data.Utils;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.Diagram.Core;
using DevExpress.Mvvm;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Diagram;
using static DevExpress.Mvvm.Native.MayBe;

namespace DevExpress.Garsator.DataAccess.Native.QueryBuilder {
    public abstract class QueryBuilderColumnDiagramItemBase : DiagramContentItem {
        static QueryBuilderColumnDiagramItemBase() {
            DependencyPropertyRegistrator<QueryBuilderColumnDiagramItemBase>.New()
                .OverrideMetadata(CanResizeProperty, false)
                .OverrideMetadata(CanRotateProperty, false)
                .OverrideMetadata(CanDeleteProperty, false)
                .OverrideMetadata(CanCopyProperty, false)
                .OverrideMetadata(CanEditProperty, false)
                .OverrideMetadata(AllowDropProperty, true);
        }
        public QueryBuilderColumnDiagramItemBase() {
            // Points are relative to the item's bounds, so (0, 0.5) and (1, 0.5) are the midpoints
            // of the left and right edges where relation connectors attach.
            ConnectionPoints = new DiagramPointCollection(new[] {
                new Point(0, 0.5),
                new Point(1, 0.5),
            });
        }
        public QueryBuilderTableDiagramContainerBase TableItem {
            get { return ParentItem as QueryBuilderTableDiagramContainerBase; }
        }
        public QueryBuilderColumnBase Column {
            get { return DataContext as QueryBuilderColumnBase; }
        }
        protected override void OnPreviewDrop(DragEventArgs e) {
            base.OnPreviewDrop(e);
            if(e.Data.GetDataPresent(typeof(QueryBuilderColumnDiagramItemBase[]))) {
                // The event is marked handled as soon as column items are in the payload, even
                // when a check below rejects the drop.
                e.Handled = true;
                var items = (QueryBuilderColumnDiagramItemBase[])e.Data.GetData(typeof(QueryBuilderColumnDiagramItemBase[]));
                // Only single-item drags can create a relation; drags carrying several column
                // items are ignored.
                if(items.Length != 1) return;
                var item = items.Single();
                if(item?.Column?.Name == null || Column?.Name == null || item == null) return;
                var column = item.Column;
                // Nothing is added until the diagram has loaded.
                if(!this.GetDiagram().IsLoaded) return;
                // Matching Parent values mean both columns belong to the same table, so a relation
                // would join the table to itself.
                if(Column.Parent == column.Parent) {
                    var service = GetMessageBoxAccessor();
                    if(service == null) return;
                    service.DoWithService(dialog => dialog.ShowMessage(string.Format(DataAccessUIStringId.QueryDesigner_ApplyFilterWarning.GetString(), this.With(x => x.TableItem).With(x => x.Table.Name)), DataAccessUIStringId.CaptionQueryWarning.GetString(), MessageButton.OK, MessageIcon.Warning));
                    return;
                }
                // The dragged column becomes the parent side of the relation and the drop target
                // becomes the nested side.
                AddRelation(item.TableItem.Table.Name, column.Name, TableItem.Table.Name, Column.Name);
            }
        }
        protected abstract void AddRelation(string parentTable, string parentColumn, string nestedTable, string nestedColumn);
        protected abstract IMessageBoxAccessor GetMessageBoxAccessor();
    }
}
