// Stand-in for the control suite's bar split button item link (absent framework).
namespace DevExpress.Garsator.Bars {
    public class BarSplitButtonItemLink : BarButtonItemLink {
        protected virtual void OnClick(IBarItemLinkControl linkControl) {
        }
    }
}
