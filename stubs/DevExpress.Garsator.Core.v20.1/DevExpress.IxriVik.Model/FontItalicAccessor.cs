// Stand-in for the rich-text engine's property accessor FontItalicAccessor (absent framework).
namespace DevExpress.IxriVik.Model {
    public class FontItalicAccessor {
    }
}
