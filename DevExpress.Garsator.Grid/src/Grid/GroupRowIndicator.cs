/*
 * Row indicator whose static constructor overrides DefaultStyleKey metadata with its own type, so
 * WPF looks up a style keyed by that type.
 */
using System.Windows;

namespace DevExpress.Garsator.Grid {
    public class GroupRowIndicator : RowIndicator {
        static GroupRowIndicator() {
            var type = typeof(GroupRowIndicator);
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(type, new FrameworkPropertyMetadata(type));
        }
    }
}
