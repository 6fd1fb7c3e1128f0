// Stand-in for the scheduler's property-change notifying base (absent framework).
using System;
using System.ComponentModel;

namespace DevExpress.Garsator.Scheduling.Internal {
	public abstract class NotifyPropertyChangedBase : INotifyPropertyChanged {
		public event PropertyChangedEventHandler PropertyChanged;
		protected bool SetProperty<T>(ref T storage, T value, string propertyName) { return default; }
		protected bool SetProperty<T>(ref T storage, T value, string propertyName, Action changedCallback) { return default; }
		protected void RaisePropertyChanged(string propertyName) { }
		protected void RaisePropertyChanged(string propertyName, object value) { }
		protected bool SetProperty<T>(ref T storage, T value, System.Linq.Expressions.Expression<Func<T>> expression) { return default; }
		protected bool SetProperty<T>(ref T storage, T value, System.Linq.Expressions.Expression<Func<T>> expression, Action changedCallback) { return default; }
		protected bool SetProperty<T>(ref T storage, T value, System.Linq.Expressions.Expression<Func<T>> expression, Action changedCallback, Action<T> oldValueCallback) { return default; }
	}
}
