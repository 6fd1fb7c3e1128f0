// Stand-in for the rich-text engine's HtmlDocumentImporterOptions (absent framework).
using DevExpress.Utils.Controls;
using DevExpress.IxriVik;
namespace DevExpress.IxriVik.Import {
    public class HtmlDocumentImporterOptions : BaseOptions {
        public bool AsyncImageLoading { get; set; }
        public bool AutoDetectEncoding { get; set; }
        public System.Text.Encoding Encoding { get; set; }
        public int FontScalingDpiValue { get; set; }
        public bool IgnoreFloatProperty { get; set; }
        public bool IgnoreMetaCharset { get; set; }
        public int ImageScalingDpi { get; set; }
        public bool ReplaceSpaceWithNonBreakingSpaceInsidePre { get; set; }
        public string SourceUri { get; set; }
    }
}
