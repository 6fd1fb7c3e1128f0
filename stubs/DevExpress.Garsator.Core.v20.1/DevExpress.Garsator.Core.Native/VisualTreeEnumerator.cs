// Stand-in for the control suite's visual tree enumerator (absent framework).
namespace DevExpress.Garsator.Core.Native {
    public class VisualTreeEnumerator : System.Collections.IEnumerator {
        public VisualTreeEnumerator(System.Windows.DependencyObject root) {
        }
        public System.Windows.DependencyObject Current { get { return default; } }
        object System.Collections.IEnumerator.Current { get { return default; } }
        public bool MoveNext() { return default; }
        public void Reset() {
        }
    }
}
