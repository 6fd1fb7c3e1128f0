// Stand-in for the control suite's bar item link control (absent framework).
namespace DevExpress.Garsator.Bars {
    public class BarItemLinkControl : System.Windows.Controls.Control {
    }
}
