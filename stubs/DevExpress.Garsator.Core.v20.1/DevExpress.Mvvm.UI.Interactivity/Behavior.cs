// Stand-in for the control suite's attached behavior (absent framework).
using System.Windows;
using System;
using System.Linq.Expressions;
using System.Windows.Controls;
namespace DevExpress.Mvvm.UI.Interactivity {
    public class Behavior<T> : Freezable where T : DependencyObject {
        protected T AssociatedObject { get; set; }
        protected virtual void OnAttached() { }
        protected virtual void OnDetaching() { }
        protected override Freezable CreateInstanceCore() { return default; }
		/// <summary>
		/// Always false here; the library sets it once attached.
		/// </summary>
		protected bool IsAttached { get; }
    }
}
