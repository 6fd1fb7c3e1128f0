// Stand-in for the rich-text engine's table cell properties (absent framework).
namespace DevExpress.IxriVik.Model {
    public class TableCellProperties {
        public ShadingInfo GetShadingInfo() {
            return default;
        }
    }
}
