// Stand-in for the control suite's attachable behavior base (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Mvvm.UI.Interactivity {
	public abstract class Behavior<T> : DependencyObject where T : DependencyObject {
		protected T AssociatedObject { get; }
		protected virtual void OnAttached() { }
		protected virtual void OnDetaching() { }
	}
}
