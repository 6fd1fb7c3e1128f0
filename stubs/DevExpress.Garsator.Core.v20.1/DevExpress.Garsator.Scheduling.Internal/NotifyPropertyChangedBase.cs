// Stand-in for the scheduler's property-change notifying base (absent framework).
using System;
using System.ComponentModel;

namespace DevExpress.Garsator.Scheduling.Internal {
	public abstract class NotifyPropertyChangedBase : INotifyPropertyChanged {
		public event PropertyChangedEventHandler PropertyChanged;
		protected bool SetProperty<T>(ref T storage, T value, string propertyName) { return default; }
		protected bool SetProperty<T>(ref T storage, T value, string propertyName, Action changedCallback) { return default; }
		protected void RaisePropertyChanged(string propertyName) { }
	}
}
