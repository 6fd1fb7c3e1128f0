// Stand-in for the control suite's bar button item (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Bars {
    public class BarButtonItem : BarItem {
        public object Command { get; set; }
    }
}
