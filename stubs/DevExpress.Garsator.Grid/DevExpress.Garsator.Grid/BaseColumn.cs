// Stand-in for the control suite's grid column base (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Grid {
    public class BaseColumn : DependencyObject {
        public static int GetVisibleIndex(DependencyObject obj) { return default; }
    }
}
