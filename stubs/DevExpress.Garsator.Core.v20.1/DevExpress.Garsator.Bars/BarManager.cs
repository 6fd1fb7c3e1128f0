// Stand-in for the control suite's bar manager (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.Bars {
    public class BarManager : ContentControl {
        public static void SetDXContextMenu(System.Windows.UIElement element, IPopupControl value) { }
    }
}
