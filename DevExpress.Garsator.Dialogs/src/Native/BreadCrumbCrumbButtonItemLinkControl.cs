/*
 * Control for crumb button links with its own default style key. It extends the inherited layout
 * panel update with breadcrumb height and content margin, and extends font settings with a
 * conditional correction.
 */
namespace DevExpress.Garsator.Dialogs.Native {
    using System.Windows;
    using DevExpress.Mvvm.UI.Native;
    using DevExpress.Garsator.Bars;

    public class BreadCrumbCrumbButtonItemLinkControl : BreadCrumbButtonItemLinkControl {
        static BreadCrumbCrumbButtonItemLinkControl() {
            DependencyPropertyRegistrator<BreadCrumbCrumbButtonItemLinkControl>.New()
                .OverrideDefaultStyleKey();
        }
        protected override void UpdateLayoutPanel() {
            base.UpdateLayoutPanel();
            BarItemsHelper.UpdateLayoutPanelHeightInBreadCrumb(LayoutPanel);
            BarItemsHelper.UpdateLayoutPanelContentMarginInBreadCrumb(LayoutPanel);
        }
        /// <summary>
        /// Sealed, so derived controls cannot override it. The correction runs after the base font
        /// settings, so it is applied on top of them.
        /// </summary>
        protected sealed override void UpdateLayoutPanelFontSettingsByContainerType() {
            base.UpdateLayoutPanelFontSettingsByContainerType();
            if(BarItemsHelper.ShouldCorrectLayoutPanelContentFontSettings(LayoutPanel))
                BarItemsHelper.CorrectLayoutPanelContentFontSetting(LayoutPanel);
        }
    }
}
