// Stand-in for the control suite's check bar item (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Bars {
    public class BarCheckItem : FrameworkContentElement {
    }
}
