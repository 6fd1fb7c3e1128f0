// Stand-in for the control suite's filter behavior (absent framework).
using System.Windows;
namespace DevExpress.XtraEditors.Filtering {
    /// <summary>
    /// Only FilterString is a dependency property; the rest are plain auto-properties.
    /// </summary>
    public class FilterBehavior : DependencyObject {
        public static readonly DependencyProperty FilterStringProperty = DependencyProperty.Register("FilterString", typeof(string), typeof(FilterBehavior));
        public System.Collections.Generic.IList<DevExpress.Data.Filtering.FilterField> Fields { get; set; }
        public DevExpress.Garsator.Core.FilteringUI.FilteringUIContext FilteringContext { get; set; }
        public object ItemsSource { get; set; }
    }
}
