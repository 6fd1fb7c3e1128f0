// Stand-in for the control suite's split button link control behavior strategy (absent framework).
using System;
using System.Windows;
using System.Windows.Input;
namespace DevExpress.Garsator.Bars {
    public class BarSplitButtonItemLinkControlStrategy {
        /// <summary>
        /// The argument is dropped, so Instance stays null in this stub; the library keeps the
        /// given control.
        /// </summary>
        public BarSplitButtonItemLinkControlStrategy(IBarItemLinkControl instance) {
        }
        protected IBarItemLinkControl Instance { get; }
        protected FrameworkElement FrameworkInstance { get; }
        protected virtual void OnPopupControlOpened(object sender, EventArgs e) {
        }
        protected virtual void OnPopupControlClosed(object sender, EventArgs e) {
        }
        public virtual bool OnMouseEnter(MouseEventArgs args) {
            return default;
        }
        protected void ShowPopup() {
        }
    }
}
