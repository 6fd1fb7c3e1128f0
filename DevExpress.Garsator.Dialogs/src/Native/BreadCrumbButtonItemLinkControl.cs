/*
 * Visual control for BreadCrumbButtonItemLink; after the base layout panel update it applies the
 * helper's margin update to LayoutPanel.
 */
namespace DevExpress.Garsator.Dialogs.Native {
    using DevExpress.Garsator.Bars;

    public class BreadCrumbButtonItemLinkControl : BarButtonItemLinkControl {
        protected override void UpdateLayoutPanel() {
            base.UpdateLayoutPanel();
            BarItemsHelper.UpdateLayoutPanelMargin(LayoutPanel);
        }
    }
}
