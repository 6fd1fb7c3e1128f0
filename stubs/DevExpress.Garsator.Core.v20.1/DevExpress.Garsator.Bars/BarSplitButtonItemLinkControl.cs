// Stand-in for the control suite's bar split button item link control (absent framework).
namespace DevExpress.Garsator.Bars {
    public class BarSplitButtonItemLinkControl : BarButtonItemLinkControl {
        public BarSplitButtonItemLinkControl() {
        }
        public BarSplitButtonItemLinkControl(BarSplitButtonItemLink link) {
        }
    }
}
