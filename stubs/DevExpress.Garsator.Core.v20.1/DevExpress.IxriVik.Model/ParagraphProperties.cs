// Stand-in for the rich-text engine's paragraph properties (absent framework).
namespace DevExpress.IxriVik.Model {
    public class ParagraphProperties {
        public bool RightToLeft { get; set; }
    }
}
