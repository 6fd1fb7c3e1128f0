// Stand-in for the rich-text engine's RichEditLayoutOptions (absent framework).
using DevExpress.Utils.Controls;
namespace DevExpress.IxriVik {
    public class RichEditLayoutOptions : BaseOptions {
        public DraftViewLayoutOptions DraftView { get; set; }
        public PrintLayoutViewLayoutOptions PrintLayoutView { get; set; }
        public SimpleViewLayoutOptions SimpleView { get; set; }
    }
}
