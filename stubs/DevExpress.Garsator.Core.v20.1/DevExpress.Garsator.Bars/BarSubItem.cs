// Stand-in for the control suite's bar sub-menu item (absent framework).
namespace DevExpress.Garsator.Bars {
    public class BarSubItem : BarItem {
    }
}
