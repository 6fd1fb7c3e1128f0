// Stand-in for the rich-text engine's property accessor ForeColorIndexAccessor (absent framework).
namespace DevExpress.IxriVik.Model {
    public class ForeColorIndexAccessor {
    }
}
