// Stand-in for the control suite's field item (absent framework).
namespace DevExpress.Mvvm.Native {
    public class FieldItem {
        public System.Collections.Generic.IList<FieldItem> Children { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
    }
}
