/*
 * Button whose static constructor overrides DefaultStyleKey metadata with its own type for default
 * style lookup.
 */
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Grid {
    public class LoadingRowButton : Button {
        static LoadingRowButton() {
            var type = typeof(LoadingRowButton);
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(type, new FrameworkPropertyMetadata(type));
        }
    }
}
