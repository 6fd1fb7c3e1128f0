// Stand-in for the rich-text engine's merged paragraph properties (absent framework).
namespace DevExpress.IxriVik.Model {
    public class MergedParagraphProperties {
    }
}
