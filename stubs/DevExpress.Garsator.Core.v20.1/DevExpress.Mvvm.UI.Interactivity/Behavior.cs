// Stand-in for the control suite's attached behavior (absent framework).
namespace DevExpress.Mvvm.UI.Interactivity {
    public abstract class Behavior<T> : System.Windows.DependencyObject where T : System.Windows.DependencyObject {
        public T AssociatedObject { get; set; }
        protected virtual void OnAttached() {
        }
        protected virtual void OnDetaching() {
        }
    }
}
