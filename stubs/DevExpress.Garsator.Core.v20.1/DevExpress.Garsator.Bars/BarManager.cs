// Stand-in for the control suite's bar manager (absent framework).
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
namespace DevExpress.Garsator.Bars {
    public class BarManager : ContentControl {
        public static readonly DependencyProperty DXContextMenuPlacementProperty = DependencyProperty.RegisterAttached("DXContextMenuPlacement", typeof(PlacementMode), typeof(BarManager));
        public static readonly DependencyProperty DXContextMenuPlacementTargetProperty = DependencyProperty.RegisterAttached("DXContextMenuPlacementTarget", typeof(UIElement), typeof(BarManager));
        /// <summary>
        /// These setters ignore their arguments in this stub; the library stores the value on the
        /// element.
        /// </summary>
        public static void SetDXContextMenuPlacement(DependencyObject element, PlacementMode value) { }
        public static void SetDXContextMenuPlacementTarget(DependencyObject element, UIElement value) { }
        public static void SetDXContextMenu(System.Windows.UIElement element, IPopupControl value) { }
    }
}
