/*
 * Base diagram control for the query builder canvas. It registers routing strategies for
 * right-angle and curved connectors and sends the delete command to subclass handlers. It limits
 * what can stay selected whenever the selection changes. Dragging column items starts a WPF
 * drag-and-drop whose payload is the column item array, which QueryBuilderColumnDiagramItemBase
 * reads on drop to create relations. The nested controller offers default and proportional
 * resizing when only table containers are selected.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Routing;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.DataAccess.Native.Editors;
using DevExpress.Garsator.Diagram;
using ResizeMode = DevExpress.Diagram.Core.ResizeMode;

namespace DevExpress.Garsator.DataAccess.Native.QueryBuilder {
    public abstract class QueryBuilderDiagramControlBase : DiagramControl {
        protected QueryBuilderDiagramControlBase() {
            RegisterRoutingStrategy(ConnectorType.RightAngle, EditorDiagramRoutingStrategy.Instance);
            RegisterRoutingStrategy(ConnectorType.Curved, EditorCurvedRoutingStrategy.Instance);
            Commands.RegisterHandlers(registrator => {
                registrator.RegisterHandler(DevExpress.Diagram.Core.DiagramCommandsBase.DeleteCommand, DeleteItem, CanDeleteItem);
            });
            SelectionChanged += OnSelectionChanged;
        }

        private void OnSelectionChanged(object sender, DiagramSelectionChangedEventArgs e) {
            // The handler unsubscribes before unselecting so the UnselectItem calls do not
            // re-enter it, then resubscribes at the end; an exception in between would leave it
            // detached.
            SelectionChanged -= OnSelectionChanged;
            bool unselect = false;
            var unAllowedItems = new Collection<DiagramItem>();
            foreach(var item in SelectedItems) {
                if(item is QueryBuilderColumnDiagramItemBase) {
                    unselect = true;
                    continue;
                }
                unAllowedItems.Add(item);
            }
            // If any column item is selected, every other selected item is dropped; otherwise all
            // non-column items are dropped when there are more than one. Example: two tables
            // selected leaves nothing selected, and one table plus one column leaves only the
            // column.
            if(unselect || unAllowedItems.Count > 1) {
                foreach(var item in unAllowedItems) UnselectItem(item);
            }
            SelectionChanged += OnSelectionChanged;
        }

        protected override IEnumerable<IBarManagerControllerAction> CreateContextToolBar() {
            // Returning null means no context toolbar is built for query builder items.
            return null;
        }
        protected override DiagramController CreateController() {
            return new QueryBuilderDiagramController(this);
        }
        protected class QueryBuilderDiagramController : DiagramController {
            public QueryBuilderDiagramController(QueryBuilderDiagramControlBase diagram) : base(diagram) {
            }
            internal override IEnumerable<ResizeMode> GetSelectionResizeModes() {
                // An empty selection also takes this branch, because All is true when there are no
                // items.
                if(SelectedItems.All(x => x is QueryBuilderTableDiagramContainerBase)) {
                    return new[] { ResizeMode.Default, ResizeMode.Proportional };
                }
                return base.GetSelectionResizeModes();
            }
        }
        protected abstract void DeleteItem();
        protected abstract bool CanDeleteItem();
        protected override void OnCustomItemDrag(DiagramCustomItemDragEventArgs e) {
            base.OnCustomItemDrag(e);
            var queryBuilderItems = e.Items.OfType<QueryBuilderColumnDiagramItemBase>().ToArray();
            if(!queryBuilderItems.Any()) return;
            // The != false test lets a null CanMove through, so only a table that explicitly
            // disallows moving blocks the drag.
            if(queryBuilderItems.All(x => x.TableItem.CanMove != false)) {
                // DoDragDrop blocks until the drop completes, and its resulting effect becomes the
                // event result.
                e.Result = DragDrop.DoDragDrop(this, queryBuilderItems.ToArray(), DragDropEffects.Move | DragDropEffects.Link);
            }
            // The event is marked handled even when the drag was not started, so the column items
            // are never moved by the default drag.
            e.Handled = true;
        }
        protected override void OnCustomItemGiveFeedback(DiagramCustomItemGiveFeedbackEventArgs e) {
            base.OnCustomItemGiveFeedback(e);
            // Only a single table container dragged over a spot that accepts nothing gets the
            // no-drop and drag-remove cursors; any other feedback clears the cursor override.
            if(e.Effects == DragDropEffects.None && e.Items.Count == 1 && e.Items.Single() is QueryBuilderTableDiagramContainer) {
                e.Cursor = DragDropCursor.NoDrop;

                Mouse.OverrideCursor = DiagramCursors.DragRemove;
            } else
                Mouse.OverrideCursor = null;
        }
    }
}
