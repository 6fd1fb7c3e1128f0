/*
 * Adapts the diagram surface of the query builder to its owning QueryBuilderControl, which it
 * finds through an attached lookup on itself. Deleting, dragging a table out, dropping an
 * available item and using the context menu all become commands or method calls on that control.
 * The diagram does not change the query model itself; the control is expected to regenerate the
 * diagram. Every operation does nothing, or yields no menu, when no query builder is attached.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using DevExpress.Diagram.Core;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Diagram;
using DevExpress.Garsator.DataAccess.Native.QueryBuilder;
using DevExpress.DataAccess.Native.Sql.QueryBuilder;
using DevExpress.DataAccess.Native.DataFederation.QueryBuilder;
using DevExpress.DataAccess.UI.QueryBuilder;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Native.DataFederation;

namespace DevExpress.Garsator.DataAccess.Native.DataFederation {
    public class QueryBuilderDiagramControl : QueryBuilderDiagramControlBase {
        /// <summary>
        /// Read on each access, so it reflects whichever query builder is attached when it is used.
        /// </summary>
        QueryBuilderControl QueryBuilder {
            get { return QueryBuilderControl.GetQueryBuilder(this); }
        }
        /// <summary>
        /// Deletion is offered only for exactly one selected table container or relation connector.
        /// </summary>
        protected override bool CanDeleteItem() {
            if(QueryBuilder == null)
                return false;
            if(SelectedItems.Count != 1)
                return false;

            var item = SelectedItems.Single();
            return item is QueryBuilderTableDiagramContainer || item is QueryBuilderDiagramConnector;
        }
        protected override void DeleteItem() {
            if(QueryBuilder == null)
                return;

            // Single needs exactly one selected item, which is the condition CanDeleteItem checks.
            var item = SelectedItems.Single();
            if(item is QueryBuilderTableDiagramContainer) {
                QueryBuilderTable table = (QueryBuilderTable)((QueryBuilderTableDiagramContainer)item).DataContext;
                // Tables are removed by their selection-item name through the same command the
                // context menu uses.
                QueryBuilder.RemoveTableCommand.Execute(table.TableItemData.Name);
            } else {
                (item as QueryBuilderDiagramConnector).Do(connector => {
                    QueryBuilderColumn parentColumn = (QueryBuilderColumn)connector.BeginItem.DataContext;
                    QueryBuilderTable parentTable = (QueryBuilderTable)connector.BeginItem.Controller.ParentItem.DataContext;
                    QueryBuilderColumn nestedColumn = (QueryBuilderColumn)connector.EndItem.DataContext;
                    QueryBuilderTable nestedTable = (QueryBuilderTable)connector.EndItem.Controller.ParentItem.DataContext;
                    QueryBuilder.RemoveRelation(parentTable.Name, parentColumn.Name, nestedTable.Name, nestedColumn.Name);
                });
            }
        }
        /// <summary>
        /// Dragging a single table container off the diagram removes that table from the query.
        /// </summary>
        protected override void OnCustomItemDragResult(DiagramCustomItemDragResultEventArgs e) {
            base.OnCustomItemDragResult(e);
            // Removal needs a drag that was not cancelled and ended with no drop effect, which
            // means it was released where nothing accepted it.
            if(!e.Canceled && e.Result == DragDropEffects.None && e.Items.Count == 1 && e.Items.Single() is QueryBuilderTableDiagramContainer) {
                // Clears any cursor override left from the drag before the removal command runs.
                Mouse.OverrideCursor = null;
                var selectionItemDiagramContainer = (QueryBuilderTableDiagramContainer)e.Items.Single();
                QueryBuilder.RemoveTableCommand.Execute(selectionItemDiagramContainer.Table.Name);
            }
        }
        /// <summary>
        /// Runs as an iterator, so the menu is built only when it is enumerated, and it is empty
        /// when no query builder is attached. The primary selection decides which of the three
        /// menus appears.
        /// </summary>
        protected override IEnumerable<IBarManagerControllerAction> CreateContextMenu() {
            if(QueryBuilder == null)
                yield break;
            var primarySelection = PrimarySelection;
            if(primarySelection is QueryBuilderTableDiagramContainer) {
                QueryBuilderTable selectedQueryBuilderTable = (QueryBuilderTable)((QueryBuilderTableDiagramContainer)PrimarySelection).DataContext;
                yield return new BarButtonItem {
                    Content = DataAccessUILocalizerExtensions.GetString(DataAccessUIStringId.TableEditorTitle),
                    Command = new DelegateCommand(() => ShowEditor()),
                    CommandParameter = selectedQueryBuilderTable.Name
                };
                yield return new BarButtonItem {
                    Content = DataAccessUILocalizer.GetString(DataAccessUIStringId.DeleteTable),
                    Command = QueryBuilder.RemoveTableCommand,
                    CommandParameter = selectedQueryBuilderTable.Name
                };
            } else if(primarySelection is QueryBuilderColumnDiagramItem) {
                // Treats every selected item as a column, so the select and deselect commands act
                // on the whole multi-selection. This is a lazy query; it runs again at each later
                // use.
                IEnumerable<QueryBuilderColumn> selectedColumns = SelectedItems.Select(x => (QueryBuilderColumn)x.DataContext);
                QueryBuilderColumn columnToCheck = (QueryBuilderColumn)primarySelection.DataContext;
                int[] ids = selectedColumns.Select(x => x.Id).ToArray();

                // If any selected column has no name, the column menu offers no items at all.
                if(selectedColumns.Any(x => string.IsNullOrEmpty(x.Name)))
                    yield break;
                var selectItem = new BarButtonItem {
                    Content = DataAccessUILocalizer.GetString(DataAccessUIStringId.SelectColumn),
                    Command = QueryBuilder.SelectItemsCommand,
                    CommandParameter = ids
                };
                // Only the primary column's Selected flag decides visibility. Select shows only
                // while it is unselected, through the negation converter, and Deselect shows only
                // while it is selected.
                BindingOperations.SetBinding(selectItem, BarItem.IsVisibleProperty, new Binding("Selected") { Source = columnToCheck, Converter = new BooleanNegationConverter() });
                yield return selectItem;
                var deselectItem = new BarButtonItem {
                    Content = DataAccessUILocalizer.GetString(DataAccessUIStringId.DeselectColumn),
                    Command = QueryBuilder.DeselectItemsCommand,
                    CommandParameter = ids
                };
                BindingOperations.SetBinding(deselectItem, BarItem.IsVisibleProperty, new Binding("Selected") { Source = columnToCheck });
                yield return deselectItem;
            } else if(primarySelection is QueryBuilderDiagramConnector) {
                // Unlike DeleteItem, this reads the columns from the connector's Connection data
                // context and not from its begin and end items.
                var connection = (Connection)primarySelection.DataContext;
                QueryBuilderColumn parentColumn = (QueryBuilderColumn)connection.From;
                QueryBuilderColumn nestedColumn = (QueryBuilderColumn)connection.To;
                // Each table name comes from the select node's selection entry whose Id equals the
                // column's Parent. Single throws unless exactly one entry matches.
                var parentTableName = ((SelectNodeViewModel)QueryBuilder.QueryNodeViewModel).Selection.Single(x => x.Id == parentColumn.Parent).Name;
                var parentColumnName = parentColumn.Name;
                var nestedTableName = ((SelectNodeViewModel)QueryBuilder.QueryNodeViewModel).Selection.Single(x => x.Id == nestedColumn.Parent).Name;
                var nestedColumnName = nestedColumn.Name;
                // The names are copied into locals first, so both commands act on the relation as
                // it was when the menu was built.
                yield return new BarCheckItem {
                    Content = DataAccessUILocalizer.GetString(DataAccessUIStringId.EditRelation),
                    Command = DelegateCommandFactory.Create(() => QueryBuilder.EditRelation(parentTableName, parentColumnName, nestedTableName, nestedColumnName))
                };
                yield return new BarCheckItem () {
                    Content = DataAccessUILocalizer.GetString(DataAccessUIStringId.RemoveRelation),
                    Command = DelegateCommandFactory.Create(() => QueryBuilder.RemoveRelation(parentTableName, parentColumnName, nestedTableName, nestedColumnName))
                };
            }
        }
        protected override void OnPreviewDrop(DragEventArgs e) {
            base.OnPreviewDrop(e);
            // GetData returns null when the drag carries no AvailableItemData, so other drops go
            // on to normal handling.
            var item = (AvailableItemData)e.Data.GetData(typeof(AvailableItemData));
            if(item != null) {
                // Marks the drop as handled so the diagram does not process it further once the
                // item is added to the query.
                e.Handled = true;
                QueryBuilder.AddSelectedItemCommand.Execute(item);
            }
        }
    }
}
