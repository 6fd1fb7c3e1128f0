// Stand-in for the control suite's lookup editor base (absent framework).
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Editors {
    public class LookUpEditBase : Control {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(object), typeof(LookUpEditBase));
        public object ItemsSource {
            get { return GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }
        protected void OnItemsSourceChanged(object oldValue, object newValue) {
        }
    }
}
