/*
 * Content control whose static constructor overrides DefaultStyleKey metadata with its own type
 * for default style lookup.
 */
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Grid {
    public class UpdateRowButtonsControl : ContentControl {
        static UpdateRowButtonsControl() {
            var type = typeof(UpdateRowButtonsControl);
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(type, new FrameworkPropertyMetadata(type));
        }
    }
}
