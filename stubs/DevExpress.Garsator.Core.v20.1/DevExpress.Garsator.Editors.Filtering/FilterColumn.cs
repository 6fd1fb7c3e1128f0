// Stand-in for the control suite's filter column (absent framework).
namespace DevExpress.Garsator.Editors.Filtering {
    public class FilterColumn {
        public string FieldName { get; set; }
        public object ColumnCaption { get; set; }
    }
}
