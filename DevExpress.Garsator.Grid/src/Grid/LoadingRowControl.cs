/*
 * Control whose static constructor overrides DefaultStyleKey metadata with its own type for
 * default style lookup.
 */
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Grid {
    public class LoadingRowControl : Control {
        static LoadingRowControl() {
            var type = typeof(LoadingRowControl);
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(type, new FrameworkPropertyMetadata(type));
        }
    }
}
