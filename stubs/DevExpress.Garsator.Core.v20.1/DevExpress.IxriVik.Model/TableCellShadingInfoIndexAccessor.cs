// Stand-in for the rich-text engine's property accessor TableCellShadingInfoIndexAccessor (absent framework).
namespace DevExpress.IxriVik.Model {
    public class TableCellShadingInfoIndexAccessor {
    }
}
