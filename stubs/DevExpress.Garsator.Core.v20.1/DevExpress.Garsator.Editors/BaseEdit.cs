// Stand-in for the control suite's editor base (absent framework).
namespace DevExpress.Garsator.Editors {
    public class BaseEdit : System.Windows.Controls.Control {
        public static readonly System.Windows.DependencyProperty EditValueProperty = System.Windows.DependencyProperty.Register("EditValue", typeof(object), typeof(BaseEdit));
        public object EditValue {
            get { return GetValue(EditValueProperty); }
            set { SetValue(EditValueProperty, value); }
        }
    }
}
