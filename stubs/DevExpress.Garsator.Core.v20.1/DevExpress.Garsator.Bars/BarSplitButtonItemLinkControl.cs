// Stand-in for the control suite's split button item link control (absent framework).
namespace DevExpress.Garsator.Bars {
    public class BarSplitButtonItemLinkControl : BarItemLinkControl {
        public BarSplitButtonItemLinkControl(BarSplitButtonItemLink link) {
        }
    }
}
