// Stand-in for the control suite's split button bar item (absent framework).
namespace DevExpress.Garsator.Bars {
    public class BarSplitButtonItem : BarItem {
        protected virtual void OnPopupControlChanged(IPopupControl oldValue, IPopupControl newValue) {
        }
    }
}
