// Stand-in for the rich-text engine's PrintLayoutViewLayoutOptions (absent framework).
using DevExpress.Utils.Controls;
namespace DevExpress.IxriVik {
    public class PrintLayoutViewLayoutOptions : BaseOptions {
        public bool AllowTablesToExtendIntoMargins { get; set; }
        public bool MatchHorizontalTableIndentsToTextEdge { get; set; }
    }
}
