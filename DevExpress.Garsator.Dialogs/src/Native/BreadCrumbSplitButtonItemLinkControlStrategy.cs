/*
 * Popup strategy for breadcrumb split buttons: opening the popup sets the arrow to 0 and turns
 * ShowPopupMenuOnMouseEnter on, while closing sets -90 and turns it off. Because that flag is
 * bound to the container, hovering another crumb while a menu is open opens that crumb's popup.
 */
namespace DevExpress.Garsator.Dialogs.Native {
    using System;
    using System.Windows.Input;
    using DevExpress.Garsator.Bars;

    public class BreadCrumbSplitButtonItemLinkControlStrategy : BarSplitButtonItemLinkControlStrategy {
        public BreadCrumbSplitButtonItemLinkControlStrategy(IBarItemLinkControl instance)
            : base(instance) {
        }
        protected BreadCrumbSplitButtonItemLinkControl BreadCrumbSplitItemInstance {
            get { return (Instance as BreadCrumbSplitButtonItemLinkControl); }
        }
        protected override void OnPopupControlOpened(object sender, EventArgs e) {
            BreadCrumbSplitItemInstance.SetArrowRotationAngle(0);
            // SetCurrentValue keeps the two-way binding in place, so the value still reaches the
            // container.
            FrameworkInstance.SetCurrentValue(BreadCrumbSplitButtonItemLinkControl.ShowPopupMenuOnMouseEnterProperty, true);
            base.OnPopupControlOpened(sender, e);
        }
        protected override void OnPopupControlClosed(object sender, EventArgs e) {
            BreadCrumbSplitItemInstance.SetArrowRotationAngle(-90);
            FrameworkInstance.SetCurrentValue(BreadCrumbSplitButtonItemLinkControl.ShowPopupMenuOnMouseEnterProperty, false);
            base.OnPopupControlClosed(sender, e);
        }
        public override bool OnMouseEnter(MouseEventArgs args) {
            try {
                return base.OnMouseEnter(args);
            }
            finally {
                // Checked in finally, after the base handler has produced its result, which is
                // still returned.
                if(BreadCrumbSplitItemInstance.ShowPopupMenuOnMouseEnter)
                    ShowPopup();
            }
        }
    }
}
