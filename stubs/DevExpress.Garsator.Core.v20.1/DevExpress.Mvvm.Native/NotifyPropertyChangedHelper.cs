// Stand-in for the control suite's property-change helper (absent framework).
using System;
namespace DevExpress.Mvvm.Native {
	public static class NotifyPropertyChangedHelper {
		public static bool SetProperty<T>(ref T storage, T value, string propertyName, Action<T> changedCallback) { return default; }
	}
}
