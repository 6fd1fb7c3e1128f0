// Stand-in for the control suite's bar item contract (absent framework).
namespace DevExpress.Garsator.Bars {
    public interface IBarItem {
    }
}
