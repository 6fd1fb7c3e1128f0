// Stand-in for the rich-text engine's VerticalRulerOptions (absent framework).
using DevExpress.Utils.Controls;
namespace DevExpress.IxriVik {
    public class VerticalRulerOptions : BaseOptions {
        public RichEditRulerVisibility Visibility { get; set; }
    }
}
