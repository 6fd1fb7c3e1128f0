// Stand-in for the control suite's dialog service (absent framework).
namespace DevExpress.Garsator.Core {
    public class DialogService : System.Windows.DependencyObject {
        protected virtual void OnAttached() { }
    }
}
