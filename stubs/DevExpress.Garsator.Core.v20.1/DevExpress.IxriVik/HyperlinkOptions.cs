// Stand-in for the rich-text engine's hyperlink options (absent framework).
using System.Windows.Forms;
using DevExpress.Utils.Controls;
namespace DevExpress.IxriVik {
    public class HyperlinkOptions : BaseOptions {
        public bool ShowToolTip { get; set; }
        public Keys ModifierKeys { get; set; }
        public bool EnableUriCorrection { get; set; }
    }
}
