/*
 * Control for BreadCrumbSubItemLink that applies the helper's margin update to LayoutPanel after
 * the base layout panel update.
 */
namespace DevExpress.Garsator.Dialogs.Native {
    using DevExpress.Garsator.Bars;

    public class BreadCrumbSubItemLinkControl : BarSubItemLinkControl {
        protected override void UpdateLayoutPanel() {
            base.UpdateLayoutPanel();
            BarItemsHelper.UpdateLayoutPanelMargin(LayoutPanel);
        }
    }
}
