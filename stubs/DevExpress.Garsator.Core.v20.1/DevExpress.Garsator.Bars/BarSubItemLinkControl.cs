// Stand-in for the control suite's bar sub-menu item link control (absent framework).
namespace DevExpress.Garsator.Bars {
    public class BarSubItemLinkControl : BarItemLinkControl {
    }
}
