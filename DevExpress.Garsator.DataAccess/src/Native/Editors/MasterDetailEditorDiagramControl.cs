/*
 * Provides the diagram surface for editing master-detail relations between queries. It keeps the
 * selection to at most one item and sends deletion, context-menu and editor actions on relation
 * connectors to the view's presenter. While a column is dragged, every other column that the
 * presenter says already has that relation is shadowed; a blocking WPF drag runs, and then every
 * shadow is cleared. A nested controller registers a custom routing strategy for curved connectors
 * and limits resizing of query containers. View is resolved on every access, so most handlers do
 * nothing while no diagram view is attached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Diagram.Core.Routing;
using DevExpress.Mvvm.Native;
using DevExpress.Utils.Design;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Diagram;
using ResizeMode = DevExpress.Diagram.Core.ResizeMode;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class MasterDetailEditorDiagramControl : DiagramControl {
        public MasterDetailEditorDiagramControl() : base() {
            // Delete is bound to DeleteItem with CanDeleteItem as its guard, so the command is
            // enabled only when exactly one connector is selected.
            Commands.RegisterHandlers(registrator => {
                registrator.RegisterHandler(DiagramCommandsBase.DeleteCommand, DeleteItem, CanDeleteItem);
            });
            SelectionChanged += OnSelectionChanged;
        }

        /// <summary>
        /// Re-read on each access; null when no editor is attached or its view is not a
        /// DiagramMasterDetailEditorView.
        /// </summary>
        public DiagramMasterDetailEditorView View => MasterDetailEditor.GetEditor(this).With(x => x.View) as DiagramMasterDetailEditorView;

        /// <summary>
        /// The menu has items only when the primary selection is a relation connector; any other
        /// selection gives an empty menu.
        /// </summary>
        protected override IEnumerable<IBarManagerControllerAction> CreateContextMenu() {
            if(View == null)
                yield break;
            if(PrimarySelection is MasterDetailDiagramConnector) {
                var connector = (MasterDetailDiagramConnector)PrimarySelection;
                var relation = connector.Relation;

                // The edit action reads connector.Relation when clicked, while the remove action
                // below uses the relation captured when the menu was built.
                yield return new BarCheckItem {
                    Content = DataAccessUILocalizer.GetString(DataAccessUIStringId.TypeEditorEditRelationMenuItem),
                    Command = DelegateCommandFactory.Create(() => View.Presenter.EditRelation(connector.Relation.RelationName)),
                };

                yield return new BarCheckItem {
                    Content = DataAccessUILocalizer.GetString(DataAccessUIStringId.TypeEditorRemoveRelationMenuItem),
                    Command = DelegateCommandFactory.Create(() => View.Presenter.RemoveCondition(relation.RelationName, relation.MasterQuery, relation.MasterColumn, relation.DetailQuery, relation.DetailColumn)),
                    Glyph = DXImageHelper.GetImageSource("Delete", ImageSize.Size16x16, ImageType.Colored),
                };
            }
        }

        protected override IEnumerable<IBarManagerControllerAction> CreateContextToolBar() {
            return null;
        }

        protected override DiagramController CreateController() {
            return new MasterDetailDiagramController(this);
        }

        protected override void OnCustomItemDrag(DiagramCustomItemDragEventArgs e) {
            base.OnCustomItemDrag(e);
            // Drags of several items, or of anything other than a column, are left to the base
            // behaviour.
            if(e.Items.Count != 1)
                return;

            var column = e.Items.Single() as MasterDetailColumnDiagramItem;
            if(column == null)
                return;
            DataObject dataObject = new DataObject(column.Column);
            // Walks every column in the diagram, including nested children. For each one it builds
            // a candidate relation with the dragged column as master and the other column as
            // detail, then asks the presenter whether that relation already exists.
            foreach(var coll in Items.SelectMany(i => i.GetSelfAndChildren()).OfType<MasterDetailColumnDiagramItem>()) {
                if(coll == column) {
                    continue;
                }
                var relation = new DevExpress.DataAccess.Sql.MasterDetailInfo(column.Query.QueryName, coll.Query.QueryName, column.ColumnName, coll.ColumnName);
                var warning = View.Presenter.CheckForWarningsRelation(relation);
                // Only the RelationExists warning shadows a column; any other warning code leaves
                // it unshadowed.
                coll.Column.Shadowed = warning.Code == DevExpress.DataAccess.Native.Sql.MasterDetail.WarningCode.RelationExists ? true : false;
            }
            // DoDragDrop blocks until the drop finishes, so the shadows set above stay visible for
            // the whole drag.
            e.Result = DragDrop.DoDragDrop(column, dataObject, DragDropEffects.Move);
            // Clears shadows on every column after the drop, whatever the drag result was.
            foreach(var coll in Items.SelectMany(i => i.GetSelfAndChildren()).OfType<MasterDetailColumnDiagramItem>()) {
                coll.Column.Shadowed = false;
            }
            // Marked handled so the base control does not start its own move of the column.
            e.Handled = true;
        }

        protected override void OnShowingEditor(DiagramShowingEditorEventArgs e) {
            var connector = e.Item as MasterDetailDiagramConnector;
            // For a connector that carries a relation, the presenter's relation editor opens and
            // in-place editing is cancelled.
            if(connector != null && connector.Relation != null && View != null) {
                View.Presenter.EditRelation(connector.Relation.RelationName);
                e.Cancel = true;
            }
            base.OnShowingEditor(e);
        }

        /// <summary>
        /// The handler is detached first because ClearSelection raises SelectionChanged again and
        /// would otherwise re-enter this method. When more than one item is selected, the whole
        /// selection is dropped, not trimmed to one item.
        /// </summary>
        void OnSelectionChanged(object sender, DiagramSelectionChangedEventArgs e) {
            SelectionChanged -= OnSelectionChanged;
            if(SelectedItems.Count > 1) {
                ClearSelection();
            }
            SelectionChanged += OnSelectionChanged;
        }

        /// <summary>
        /// Repeats the checks in CanDeleteItem, because the command can also be invoked directly.
        /// </summary>
        void DeleteItem() {
            if(View == null)
                return;

            if(SelectedItems.Count != 1)
                return;
            if(!(SelectedItems[0] is MasterDetailDiagramConnector))
                return;
            var item = (MasterDetailDiagramConnector)SelectedItems.Single();
            var relation = item.Relation;
            View.Presenter.RemoveCondition(relation.RelationName, relation.MasterQuery, relation.MasterColumn, relation.DetailQuery, relation.DetailColumn);
        }

        bool CanDeleteItem() {
            if(View == null)
                return false;

            if(SelectedItems.Count != 1)
                return false;
            return SelectedItems.Single() is MasterDetailDiagramConnector;
        }

        protected class MasterDetailDiagramController : DiagramController {
            public MasterDetailDiagramController(MasterDetailEditorDiagramControl diagram) : base(diagram) {
                // Connectors of the Curved type are routed by EditorCurvedRoutingStrategy instead
                // of the default.
                RegisterRoutingStrategy(ConnectorType.Curved, EditorCurvedRoutingStrategy.Instance);
            }

            internal override IEnumerable<ResizeMode> GetSelectionResizeModes() {
                // Query containers can only keep their size or stretch. All returns true for an
                // empty selection, so an empty selection takes this branch too.
                if(SelectedItems.All(x => x is MasterDetailQueryDiagramContainer)) {
                    return new[] { ResizeMode.None, ResizeMode.Stretch };
                }
                return base.GetSelectionResizeModes();
            }

            public class EditorCurvedRoutingStrategy : global::DevExpress.Diagram.Core.Routing.RightAngleRoutingStrategy {
                /// <summary>
                /// Used both as the minimum horizontal offset of a bend from its endpoint and as
                /// the item margin.
                /// </summary>
                private const int distMax = 20;
                static EditorCurvedRoutingStrategy instance;
                /// <summary>
                /// Picks the x of the bend next to one endpoint. The endpoint counts as on the
                /// right of its parent item when it lies past the left padding edge (or,
                /// right-to-left, past the right padding edge). The bend is then pushed outward by
                /// at least distMax. Example: base 100 on the right side gives max(120, midpoint),
                /// so midpoint 110 yields 120 and midpoint 150 yields 150.
                /// </summary>
                static double ChooseX(System.Windows.Controls.Control control, ConnectorPointInfo slot, double basePointX, double midPointX) {
                    // The slot's item is a column, and its parent container supplies the bounds; a
                    // loose endpoint bends at the midpoint.
                    var item = slot.Item != null ? (DiagramItem)slot.Item.ParentItem() : null;
                    if(item == null)
                        return midPointX;
                    var rtl = control.FlowDirection == FlowDirection.RightToLeft;
                    var itemIsRight = rtl
                        ? basePointX > item.Position.X + item.Bounds().Size.Width - item.Padding.Right - 1
                        : basePointX > item.Position.X + item.Padding.Left + 1;
                    return itemIsRight
                        ? Math.Max(basePointX + distMax, midPointX)
                        : Math.Min(basePointX - distMax, midPointX);
                }

                private EditorCurvedRoutingStrategy() {
                    this.AvoidShapes = false;
                    this.ItemMargin = distMax;
                }

                /// <summary>
                /// Created on first access and shared by every controller that registers it.
                /// </summary>
                public static EditorCurvedRoutingStrategy Instance => instance ?? (instance = new EditorCurvedRoutingStrategy());

                /// <summary>
                /// The route has just two bend points, one at each endpoint's Y. Example: begin
                /// (100,50), end (300,200), midpoint 200; with both endpoints on the right side,
                /// begX = max(120,200) = 200 and endX = max(320,200) = 320.
                /// </summary>
                protected override IEnumerable<Point> GetRoutePoints(IDiagramControl diagram, IEnumerable<IDiagramItem> items, ConnectorProxy proxy) {
                    var beginPos = proxy.ActualPoint(ConnectorPointType.Begin);
                    var endPos = proxy.ActualPoint(ConnectorPointType.End);
                    var midPos = (beginPos.X + endPos.X) / 2;
                    var control = (System.Windows.Controls.Control)diagram;
                    var begX = ChooseX(control, proxy.Begin, beginPos.X, midPos);
                    var endX = ChooseX(control, proxy.End, endPos.X, midPos);

                    return new List<Point> { new Point(begX, beginPos.Y), new Point(endX, endPos.Y) };
                }

                protected override IEnumerable<Point> GetValidatedRoute(IDiagramControl diagram, IEnumerable<IDiagramItem> items, ConnectorProxy connectorProxy) {
                    return null;
                }

                protected override IEnumerable<Point> OnMoveMiddlePoint(ConnectorProxy proxy, int pointIndex, Point point) {
                    // Dragging a bend moves only that point and leaves the other points as they
                    // were.
                    return proxy.Points.SetElementAt(pointIndex, point);
                }
            }
        }
    }
}
