// Stand-in for the control suite's filter control (absent framework).
namespace DevExpress.Garsator.Editors.Filtering {
    public class FilterControl : System.Windows.Controls.Control {
        public void ApplyFilter() { }
        public System.Collections.Generic.IEnumerable<FilterColumn> FilterColumns { get; set; }
    }
}
