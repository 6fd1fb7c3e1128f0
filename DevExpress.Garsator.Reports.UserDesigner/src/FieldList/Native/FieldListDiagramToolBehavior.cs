/*
 * A behavior on a tree list that turns mouse gestures on field-list cells into diagram tool
 * commands. A left or right press on a cell records the start point and button. Moving past the
 * diagram's minimum drag distance then starts a drag tool over a row: the alternate tool for a
 * right drag or a Shift+left drag, the regular tool for a plain left drag. A double click runs
 * UseTool at once and sets forceFocus, so the following release moves keyboard focus to the
 * diagram. Releasing the same button or leaving the control clears the pending press.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Garsator.Core.Serialization;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Mvvm.UI.Interactivity.Internal;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Diagram;
using DevExpress.Garsator.Editors.Helpers;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Reports.UserDesigner.XRDiagram;
using DevExpress.Garsator.Reports.UserDesigner.XRDiagram.Native.Services;
using Point = System.Windows.Point;

namespace DevExpress.Garsator.Reports.UserDesigner.FieldList.Native {
    public class FieldListDiagramToolBehavior : Behavior<TreeListControl> {
        static FieldListDiagramToolBehavior() {
            DependencyPropertyRegistrator<FieldListDiagramToolBehavior>.New()
                .Register(x => x.Diagram, out DiagramProperty, null);
        }
        public static readonly DependencyProperty DiagramProperty;

        /// <summary>
        /// A pending press; null means none. It is set in OnMouseDown and cleared on release, on
        /// mouse leave, or once a drag starts.
        /// </summary>
        Point? startPosition;
        /// <summary>
        /// The button of the pending press. OnMouseUp reacts only to a release of this same button.
        /// </summary>
        MouseButton startButton;
        /// <summary>
        /// Set after a double click, so the next matching release focuses the diagram's layers
        /// host.
        /// </summary>
        bool forceFocus;

        public FieldListDiagramToolBehavior() {
            // Keeps the behavior from running inside a visual designer.
            InteractionHelper.SetBehaviorInDesignMode(this, InteractionBehaviorInDesignMode.Never);
        }
        protected override void OnAttached() {
            base.OnAttached();
            // Passing true (handledEventsToo) lets these handlers receive events that the tree
            // list has already marked handled, such as presses used for row selection.
            AssociatedObject.AddHandler(Mouse.MouseDownEvent, new MouseButtonEventHandler(OnMouseDown), true);
            AssociatedObject.AddHandler(Mouse.MouseUpEvent, new MouseButtonEventHandler(OnMouseUp), true);
            AssociatedObject.AddHandler(Mouse.MouseMoveEvent, new MouseEventHandler(OnMouseMove), true);
            AssociatedObject.AddHandler(Mouse.MouseLeaveEvent, new MouseEventHandler(OnMouseLeave), true);
        }
        protected override void OnDetaching() {
            // Removal matches each handler by its target and method, so new delegate instances
            // remove the handlers added in OnAttached.
            AssociatedObject.RemoveHandler(Mouse.MouseDownEvent, new MouseButtonEventHandler(OnMouseDown));
            AssociatedObject.RemoveHandler(Mouse.MouseUpEvent, new MouseButtonEventHandler(OnMouseUp));
            AssociatedObject.RemoveHandler(Mouse.MouseMoveEvent, new MouseEventHandler(OnMouseMove));
            AssociatedObject.RemoveHandler(Mouse.MouseLeaveEvent, new MouseEventHandler(OnMouseLeave));
            base.OnDetaching();
        }

        void OnMouseMove(object sender, MouseEventArgs e) {
            if(startPosition.HasValue) {
                // With nothing selected there is nothing to drag. The start point is kept, so a
                // later move can still start a drag.
                if(AssociatedObject.SelectedItems.Count == 0) return;
                Point currentPosition = e.GetPosition(AssociatedObject);
                // Uses the diagram's MinDragDistance, or 0 when Diagram is unset.
                if(MathHelper.IsDragGesture(currentPosition, startPosition.Value, Diagram.Return(x => x.MinDragDistance, () => 0))) {
                    // Cleared before the drag starts, so one press starts at most one drag, even
                    // if no row is hit below.
                    startPosition = null;
                    var row = LayoutHelper.FindParentObject<RowControl>(AssociatedObject.InputHitTest(Mouse.GetPosition(AssociatedObject)));
                    if(row == null) return;
                    bool isShiftPressed = (ModifierKeysHelper.GetKeyboardModifiers() & ModifierKeys.Shift) != 0;
                    // OnMouseDown records only Left or Right, so these two branches cover every
                    // recorded button. Diagram.Do skips the command when Diagram is null.
                    if(startButton == MouseButton.Right || (isShiftPressed && startButton == MouseButton.Left)) {
                        Diagram.Do(x => x.Commands.StartDragToolAlternate.Execute(new AlternateFieldListNodeXRTool(GetSelectedItems())));
                    } else if(startButton == MouseButton.Left) {
                        Diagram.Do(x => x.Commands.StartDragTool.Execute(new FieldListNodeXRTool(GetSelectedItems())));
                    }
                }
            }
        }
        /// <summary>
        /// Drops a selected node when one of its direct children lists it and that parent is also
        /// selected. For example, with a list node and its child both selected, only the list node
        /// is returned, so the field is not dragged twice. A grandchild is not filtered, because
        /// only direct Children are checked.
        /// </summary>
        IEnumerable<FieldListNodeBase> GetSelectedItems() {
            var items = AssociatedObject.SelectedItems.Cast<FieldListNodeBase>().ToList();
            foreach(var selectionItem in items) {
                if(items.Any(a => a.Children.Contains(selectionItem)))
                    continue;
                yield return selectionItem;
            }
        }
        void OnMouseUp(object sender, MouseButtonEventArgs e) {
            // A release of a different button leaves the pending press in place.
            if(e.ChangedButton == startButton) {
                startPosition = null;
                e.Handled = true;
                if(forceFocus) {
                    forceFocus = false;
                    Diagram.Do(x => x.layersHost.Focus());
                }
            }
        }
        void OnMouseLeave(object sender, MouseEventArgs e) {
            forceFocus = false;
            startPosition = null;
        }
        void OnMouseDown(object sender, MouseButtonEventArgs e) {
            // The check is explicit because the handler is registered with handledEventsToo.
            if(e.Handled) return;
            if(!AllowProcess(e.OriginalSource as DependencyObject)) return;
            if(e.ChangedButton == MouseButton.Left || e.ChangedButton == MouseButton.Right) {
                // A second button pressed while a press is pending is ignored until it is released
                // or cleared.
                if(startPosition.HasValue == false) {
                    e.Handled = true;
                    // A double click applies the tool directly instead of waiting for a drag. It
                    // returns before setting startPosition, so no drag can follow.
                    if(e.ClickCount == 2) {
                        if(AssociatedObject.SelectedItems.Count == 0) return;
                        Diagram.Do(x => x.Commands.UseTool.Execute(new FieldListNodeXRTool(GetSelectedItems())));
                        forceFocus = true;
                        return;
                    }
                    startPosition = e.GetPosition(AssociatedObject);
                    startButton = e.ChangedButton;
                }
            }
        }

        /// <summary>
        /// Walks up from the clicked element. Presses on cells are accepted, while scrollbars,
        /// expand buttons and the bare view are rejected. Reaching the row control stops the walk
        /// and rejects the press unless a cell was found first.
        /// </summary>
        bool AllowProcess(DependencyObject obj) {
            while(obj != null) {
                if(obj is RowControl)
                    break;
                if(obj is TreeListView)
                    return false;
                if(obj is ScrollBar)
                    return false;
                if(obj is TreeListNodeExpandButton)
                    return false;
                if(obj is CellsControl)
                    return true;
                obj = LayoutHelper.GetParent(obj, false);
            }
            return false;
        }

        public DiagramControl Diagram {
            get { return (DiagramControl)GetValue(DiagramProperty); }
            set { SetValue(DiagramProperty, value); }
        }

    }
}
