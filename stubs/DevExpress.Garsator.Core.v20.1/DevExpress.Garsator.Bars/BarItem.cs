// Stand-in for the control suite's bar item (absent framework).
using System.Windows;
using System.Windows.Media;
namespace DevExpress.Garsator.Bars {
    public class BarItem : FrameworkContentElement {
        public ImageSource Glyph { get; set; }
        public object Content { get; set; }
    }
}
