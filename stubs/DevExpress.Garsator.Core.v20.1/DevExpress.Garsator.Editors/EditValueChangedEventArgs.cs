// Stand-in for the control suite's edit value change event data (absent framework).
namespace DevExpress.Garsator.Editors {
    public class EditValueChangedEventArgs : System.Windows.RoutedEventArgs {
        public object NewValue { get; set; }
        public object OldValue { get; set; }
        public EditValueChangedEventArgs() {
        }
        public EditValueChangedEventArgs(object oldValue, object newValue) {
        }
    }
}
