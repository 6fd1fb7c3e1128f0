// Stand-in for the control suite's filter field (absent framework).
namespace DevExpress.Data.Filtering {
    public class FilterField {
        public object Caption { get; set; }
        public object FieldName { get; set; }
    }
}
