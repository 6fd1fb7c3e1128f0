// Stand-in for the control suite's bar button item link control (absent framework).
namespace DevExpress.Garsator.Bars {
    public class BarButtonItemLinkControl : BarItemLinkControl {
    }
}
