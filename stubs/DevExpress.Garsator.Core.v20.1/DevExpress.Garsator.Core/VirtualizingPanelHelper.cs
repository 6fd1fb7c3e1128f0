// Stand-in for the control suite's virtualizing panel helper (absent framework): attached properties only.
using System.Windows;
namespace DevExpress.Garsator.Core {
    public static class VirtualizingPanelHelper {
        public static readonly DependencyProperty CanVirtualizeWhenGroupingProperty = DependencyProperty.RegisterAttached("CanVirtualizeWhenGrouping", typeof(bool), typeof(VirtualizingPanelHelper));
        public static readonly DependencyProperty IsVirtualizingWhenGroupingProperty = DependencyProperty.RegisterAttached("IsVirtualizingWhenGrouping", typeof(bool), typeof(VirtualizingPanelHelper));
    }
}
