/*
 * Content control whose static constructor overrides DefaultStyleKey metadata with its own type
 * for default style lookup.
 */
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Grid {
    public class RowDetailsControl : ContentControl {
        static RowDetailsControl() {
            var type = typeof(RowDetailsControl);
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(type, new FrameworkPropertyMetadata(type));
        }
    }
}
