/*
 * Starts drag-and-drop from a ListBoxEdit. A left-button press sets a flag. The next mouse move
 * with the button still held hit-tests the pointer position and finds the enclosing ListBoxItem.
 * It then selects that item's content and starts a copy-or-move drag carrying the content. Every
 * move clears the flag, so one press leads to at most one drag attempt.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Garsator.Editors;

namespace DevExpress.Garsator.DataAccess.Native {
    public class ListBoxDragDropManager : Behavior<ListBoxEdit> {
        /// <summary>
        /// Set by a left-button press and cleared on the following mouse move, drag or no drag.
        /// </summary>
        bool canDrag;
        
        protected override void OnAttached() {
            base.OnAttached();
            AssociatedObject.PreviewMouseLeftButtonDown += AssociatedObject_PreviewMouseLeftButtonDown;
            AssociatedObject.PreviewMouseMove += AssociatedObject_PreviewMouseMove;
            
        }

        protected override void OnDetaching() {
            base.OnDetaching();
            AssociatedObject.PreviewMouseLeftButtonDown -= AssociatedObject_PreviewMouseLeftButtonDown;
            AssociatedObject.PreviewMouseMove -= AssociatedObject_PreviewMouseMove;
        }

        void AssociatedObject_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            canDrag = true;
        }

        void AssociatedObject_PreviewMouseMove(object sender, MouseEventArgs e) {
            if(e.LeftButton == MouseButtonState.Pressed && canDrag) {
                var item = FindListBoxItem(e.GetPosition(AssociatedObject));
                // The content is selected before the drag starts, so the dragged item is also the
                // selected one.
                item.Do(x => AssociatedObject.SelectedItem = x.Content);
                item.Do(x => DragDrop.DoDragDrop(AssociatedObject, x.Content, DragDropEffects.Copy | DragDropEffects.Move));
            }
            // Cleared even when no item was under the pointer, so further moves need a new press.
            canDrag = false;
        }

        ListBoxItem FindListBoxItem(Point point) {
            var hitTestResult = VisualTreeHelper.HitTest(AssociatedObject, point);
            if(hitTestResult == null) return null;
            // The hit test returns the innermost visual, so the code walks up the visual tree to
            // the ListBoxItem that contains it.
            return Garsator.Core.Native.LayoutHelper.FindParentObject<ListBoxItem>(hitTestResult.VisualHit);
        }
    }
}
