// Stand-in for the control suite's bar button item (absent framework).
namespace DevExpress.Garsator.Bars {
    public class BarButtonItem : BarItem {
    }
}
