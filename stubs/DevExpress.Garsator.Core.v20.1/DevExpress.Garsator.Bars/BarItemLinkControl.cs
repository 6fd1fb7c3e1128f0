// Stand-in for the control suite's bar item link control (absent framework).
using System.Windows.Controls;
namespace DevExpress.Garsator.Bars {
    public class BarItemLinkControl : Control, IBarItemLinkControl {
        public ItemLayoutPanel LayoutPanel { get; }
        public bool IsHighlighted { get; set; }
        protected virtual void UpdateLayoutPanel() {
        }
        protected virtual void UpdateLayoutPanelFontSettingsByContainerType() {
        }
    }
}
