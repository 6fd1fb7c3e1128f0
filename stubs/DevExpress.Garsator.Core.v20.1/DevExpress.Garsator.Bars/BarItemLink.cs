// Stand-in for the control suite's bar item link (absent framework).
namespace DevExpress.Garsator.Bars {
    public class BarItemLink : System.Windows.FrameworkContentElement {
    }
}
