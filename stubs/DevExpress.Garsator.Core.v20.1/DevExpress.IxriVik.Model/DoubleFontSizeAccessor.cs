// Stand-in for the rich-text engine's property accessor DoubleFontSizeAccessor (absent framework).
namespace DevExpress.IxriVik.Model {
    public class DoubleFontSizeAccessor {
    }
}
