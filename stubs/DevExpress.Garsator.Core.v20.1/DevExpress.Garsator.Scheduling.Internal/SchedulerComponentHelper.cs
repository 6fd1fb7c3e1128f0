// Stand-in for the scheduler's owned-component property helper (absent framework).
using System;
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Internal {
	public static class SchedulerComponentHelper {
		public static void OnPropertyChanged<T>(object owner, T oldValue, T newValue) { }
		public static T CoerceProperty<T>(object owner, T value, bool allowNull = false) { return default; }
		public static void InitProperty<T>(object owner, T value, bool allowNull, Action<T> setValue) { }
		public static void InitProperty(object owner, DependencyProperty property, object value, bool allowNull) { }
	}
}
