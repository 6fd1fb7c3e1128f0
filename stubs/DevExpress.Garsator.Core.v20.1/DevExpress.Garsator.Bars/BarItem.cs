// Stand-in for the control suite's bar item (absent framework).
namespace DevExpress.Garsator.Bars {
    public class BarItem : System.Windows.FrameworkContentElement {
    }
}
