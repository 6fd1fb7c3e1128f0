// Stand-in for the rich-text engine's property accessor FontUnderlineTypeAccessor (absent framework).
namespace DevExpress.IxriVik.Model {
    public class FontUnderlineTypeAccessor {
    }
}
