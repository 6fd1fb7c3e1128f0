// Stand-in for the control suite's option change event data (absent framework).
namespace DevExpress.Utils.Controls {
    public class BaseOptionChangedEventArgs : System.EventArgs {
        public string Name { get; set; }
        public object NewValue { get; set; }
        public object OldValue { get; set; }
    }
}
