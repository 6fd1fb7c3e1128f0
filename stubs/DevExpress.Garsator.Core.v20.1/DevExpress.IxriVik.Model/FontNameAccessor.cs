// Stand-in for the rich-text engine's property accessor FontNameAccessor (absent framework).
namespace DevExpress.IxriVik.Model {
    public class FontNameAccessor {
    }
}
