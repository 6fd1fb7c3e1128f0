/*
 * Attached to a TextBox, marks Enter and Tab as handled in the preview phase, so the box's own key
 * handling and focus navigation never see them.
 */
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.DataAccess.UI.Native.QueryBuilder;
using DevExpress.Mvvm.UI.Interactivity;

namespace DevExpress.Garsator.DataAccess.Native.Editors {
    public class TableInplaceEditorBehavior : Behavior<TextBox> {
        readonly Key[] handleKeys = new Key[] { System.Windows.Input.Key.Enter, System.Windows.Input.Key.Tab };

        protected override void OnAttached() {
            base.OnAttached();
            // Subscribes on attach and unsubscribes on detach, so the TextBox keeps no handler
            // after the behavior is removed.
            AssociatedObject.PreviewKeyDown += OnAssociatedObjectPreviewKeyDown;
        }

        protected override void OnDetaching() {
            AssociatedObject.PreviewKeyDown -= OnAssociatedObjectPreviewKeyDown;
            base.OnDetaching();
        }

        void OnAssociatedObjectPreviewKeyDown(object sender, KeyEventArgs e) {
            if(handleKeys.Any(x => e.Key == x))
                e.Handled = true;
        }
    }
}
