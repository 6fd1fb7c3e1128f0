// Stand-in for the control suite's bar sub-menu item link (absent framework).
namespace DevExpress.Garsator.Bars {
    public class BarSubItemLink : BarItemLink {
    }
}
