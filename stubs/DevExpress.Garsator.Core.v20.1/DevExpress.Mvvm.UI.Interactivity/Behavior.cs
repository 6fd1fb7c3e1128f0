// Stand-in for the MVVM helpers' typed behavior base (absent framework).
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Mvvm.UI.Interactivity {
    public abstract class Behavior<T> : DependencyObject where T : DependencyObject {
        protected T AssociatedObject { get; }
        protected virtual void OnAttached() { }
        protected virtual void OnDetaching() { }
    }
}
