// Stand-in for the control suite's attachable behavior (absent framework).
using System.Windows;

namespace DevExpress.Mvvm.UI.Interactivity {
	public class Behavior<T> : Freezable where T : DependencyObject {
		protected T AssociatedObject { get; }
		protected bool IsAttached { get; }
		protected virtual void OnAttached() { }
		protected virtual void OnDetaching() { }
		protected override Freezable CreateInstanceCore() { return default; }
	}
}
