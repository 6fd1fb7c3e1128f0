// Stand-in for the control suite's data binder contract (absent framework).
using System;

namespace DevExpress.Mvvm.Native {
	public interface IDataBinder<T> : IDisposable {
		IDataBinder<T> BindOneWay(string targetProperty, string[] sourcePath, Action<T, object> onChanged = null, object fallbackValue = null, bool a = false, bool b = false);
		IDataBinder<T> BindOneWay(string targetProperty, string sourcePath, Action<T, object> onChanged = null, object fallbackValue = null);
		IDataBinder<T> BindOneWay(string sourcePath, Action<T, object> onChanged, object fallbackValue = null);
		void SuppressTargetUpdates();
		void RestoreTargetUpdates();
		void UpdateSource();
		void UpdateSource(string property);
	}
}
