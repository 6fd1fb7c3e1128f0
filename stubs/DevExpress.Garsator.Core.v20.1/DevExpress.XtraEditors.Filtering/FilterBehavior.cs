// Stand-in for the control suite's filter behavior (absent framework).
namespace DevExpress.XtraEditors.Filtering {
    public class FilterBehavior {
        public object Fields { get; set; }
        public System.Windows.DependencyProperty FilterStringProperty { get; set; }
        public DevExpress.Garsator.Core.FilteringUI.FilteringUIContext FilteringContext { get; set; }
        public object ItemsSource { get; set; }
    }
}
