/*
 * Rebuilds a data binder over the owner whenever the owner's SchedulerControl.Scheduler property
 * changes, and passes it to the setup callback. Only changes are seen, so the value present at
 * construction is not bound. Dispose detaches from the owner and disposes the current binder.
 */
using System;
using DevExpress.Mvvm.Native;
using DevExpress.XtraScheduler;
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Visual {
	class SchedulerProvider<TOwner> : IDisposable
	where TOwner : FrameworkElement, INotifyDependencyPropertyChanged {
		readonly TOwner owner;
		readonly Action<IDataBinder<TOwner>> setupBindings;
		IDataBinder<TOwner> binder;
		public SchedulerProvider(TOwner owner, Action<IDataBinder<TOwner>> setupBindings) {
			this.owner = owner;
			this.setupBindings = setupBindings;
			this.owner.DependencyPropertyChanged += DependencyPropertyChanged;
		}
		public void Dispose() {
			owner.DependencyPropertyChanged -= DependencyPropertyChanged;
			SetSource(null);
		}
		void DependencyPropertyChanged(object sender, DependencyPropertyChangedEventArgs e) {
			if(e.Property == SchedulerControl.SchedulerProperty)
				SetSource(e.NewValue);
		}
		void SetSource(object source) {
			// The previous binder is disposed first. A null source or a missing setup callback
			// creates no new one.
			binder?.Dispose();
			if(source != null && setupBindings != null) {
				binder = DataBinder.New(owner, source);
				setupBindings(binder);
			}
		}
	}
}
