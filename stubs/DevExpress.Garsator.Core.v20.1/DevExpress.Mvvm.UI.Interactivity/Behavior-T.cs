// Stand-in for the MVVM library's typed attached behavior (absent framework).
using System.Windows;
namespace DevExpress.Mvvm.UI.Interactivity {
    public abstract class Behavior<T> : DependencyObject where T : DependencyObject {
        protected T AssociatedObject { get; set; }
        protected virtual void OnAttached() {
        }
        protected virtual void OnDetaching() {
        }
    }
}
