// Stand-in for the rich-text engine's HyperlinkOptions (absent framework).
using DevExpress.Utils.Controls;
namespace DevExpress.IxriVik {
    public class HyperlinkOptions : BaseOptions {
        public bool EnableUriCorrection { get; set; }
        public System.Windows.Forms.Keys ModifierKeys { get; set; }
        public bool ShowToolTip { get; set; }
    }
}
