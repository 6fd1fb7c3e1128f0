// Stand-in for the control suite's bar item layout helpers (absent framework).
namespace DevExpress.Garsator.Bars {
    public static class BarItemsHelper {
        public static void UpdateLayoutPanelMargin(ItemLayoutPanel layoutPanel) {
        }
        public static void UpdateLayoutPanelHeightInBreadCrumb(ItemLayoutPanel layoutPanel) {
        }
        public static void UpdateLayoutPanelContentMarginInBreadCrumb(ItemLayoutPanel layoutPanel) {
        }
        public static bool ShouldCorrectLayoutPanelContentFontSettings(ItemLayoutPanel layoutPanel) {
            return default;
        }
        public static void CorrectLayoutPanelContentFontSetting(ItemLayoutPanel layoutPanel) {
        }
    }
}
