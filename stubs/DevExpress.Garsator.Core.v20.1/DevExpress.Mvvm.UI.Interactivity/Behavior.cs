// Stand-in for the control suite's attachable behavior base (absent framework).
using System.Windows;
namespace DevExpress.Mvvm.UI.Interactivity {
	public abstract class Behavior<T> : DependencyObject where T : DependencyObject {
		protected T AssociatedObject { get; }
		protected virtual void OnAttached() { }
		protected virtual void OnDetaching() { }
	}
}
