// Stand-in for the control suite's property grid row data (absent framework).
namespace DevExpress.Garsator.PropertyGrid {
    public class RowData {
        public RowData Parent { get; }
        public object Value { get; set; }
    }
}
