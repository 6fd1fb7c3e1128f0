// Stand-in for the scheduler's component property helper (absent framework).
using System;
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Internal {
	public static class SchedulerComponentHelper {
		public static T CoerceProperty<T>(DependencyObject owner, T value, bool freeze = true) { return default; }
		public static void OnPropertyChanged<T>(DependencyObject owner, T oldValue, T newValue) { }
		public static void InitProperty<T>(DependencyObject owner, T value, bool freeze, Action<T> setValue) { }
		public static void InitProperty(DependencyObject owner, DependencyProperty property, object value, bool freeze) { }
	}
}
