// Stand-in for the control suite's filter field (absent framework).
namespace DevExpress.Data.Filtering {
    public class FilterField {
        public static object Caption { get; set; }
        public static object FieldName { get; set; }
    }
}
