// Stand-in for the control suite's button bar item (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Bars {
    public class BarButtonItem : FrameworkContentElement {
    }
}
