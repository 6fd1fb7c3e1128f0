// Stand-in for the rich-text engine's HtmlDocumentImporterOptions (absent framework).
namespace DevExpress.IxriVik.Import {
    public class HtmlDocumentImporterOptions : DocumentImporterOptions {
        public bool AsyncImageLoading { get; set; }
        public bool AutoDetectEncoding { get; set; }
        public System.Text.Encoding Encoding { get; set; }
        public int FontScalingDpiValue { get; set; }
        public bool IgnoreFloatProperty { get; set; }
        public bool IgnoreMetaCharset { get; set; }
        public int ImageScalingDpi { get; set; }
        public bool ReplaceSpaceWithNonBreakingSpaceInsidePre { get; set; }
    }
}
