// Stand-in for the control suite's bar item link control contract (absent framework).
namespace DevExpress.Garsator.Bars {
    public interface IBarItemLinkControl {
    }
}
