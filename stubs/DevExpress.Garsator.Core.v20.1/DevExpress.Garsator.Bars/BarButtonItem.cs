// Stand-in for the control suite's bar button item (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Bars {
    public class BarButtonItem : BarItem {
        public System.Windows.Media.ImageSource Glyph { get; set; }
        public BarItemDisplayMode BarItemDisplayMode { get; set; }
        public object Content { get; set; }
        public System.Windows.DataTemplate ContentTemplate { get; set; }
        public event ItemClickEventHandler ItemClick;
        public object Command { get; set; }
    }
}
