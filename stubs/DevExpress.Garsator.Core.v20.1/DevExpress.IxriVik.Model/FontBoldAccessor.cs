// Stand-in for the rich-text engine's property accessor FontBoldAccessor (absent framework).
namespace DevExpress.IxriVik.Model {
    public class FontBoldAccessor {
    }
}
