// Stand-in for the rich-text engine's HorizontalRulerOptions (absent framework).
using DevExpress.Utils.Controls;
namespace DevExpress.IxriVik {
    public class HorizontalRulerOptions : BaseOptions {
        public bool ShowLeftIndent { get; set; }
        public bool ShowRightIndent { get; set; }
        public bool ShowTabs { get; set; }
        public RichEditRulerVisibility Visibility { get; set; }
    }
}
