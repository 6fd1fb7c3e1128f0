// Stand-in for the rich-text engine's page view info (absent framework).
using DevExpress.IxriVik.Layout;
namespace DevExpress.IxriVik.Internal.PrintLayout {
    public class PageViewInfo {
        public Page Page { get; set; }
    }
}
