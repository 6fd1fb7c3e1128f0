// Stand-in for the control suite's bar button item link (absent framework).
namespace DevExpress.Garsator.Bars {
    public class BarButtonItemLink : BarItemLink {
    }
}
