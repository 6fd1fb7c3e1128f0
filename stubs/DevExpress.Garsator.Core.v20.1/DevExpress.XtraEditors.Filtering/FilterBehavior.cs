// Stand-in for the control suite's filter behavior (absent framework).
namespace DevExpress.XtraEditors.Filtering {
    public class FilterBehavior {
        public object Fields { get; set; }
        public object FilterStringProperty { get; set; }
        public object FilteringContext { get; set; }
        public object ItemsSource { get; set; }
    }
}
