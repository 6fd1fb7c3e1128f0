// Stand-in for the control suite's split button item link (absent framework).
namespace DevExpress.Garsator.Bars {
    public class BarSplitButtonItemLink : BarItemLink {
        protected virtual void OnClick(IBarItemLinkControl linkControl) {
        }
    }
}
