// Stand-in for the control suite's bar split button item (absent framework).
namespace DevExpress.Garsator.Bars {
    public class BarSplitButtonItem : BarButtonItem {
        protected virtual void OnPopupControlChanged(IPopupControl oldValue, IPopupControl newValue) {
        }
    }
}
