/*
 * Binds to the owner's SchedulerControl.ActiveView at construction and on each change. Each time
 * it disposes the old binder, creates one over the view and hands both the view and the binder to
 * the setup callback. The owner subscription is a lambda and is never removed.
 */
using DevExpress.Mvvm.Native;
using System;
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Visual {
	class ViewProvider<TOwner> where TOwner : FrameworkElement, INotifyDependencyPropertyChanged {
		readonly TOwner owner;
		readonly Action<object, IDataBinder<TOwner>> setupBindings;
		IDataBinder<TOwner> binder;
		public ViewProvider(TOwner owner, Action<object, IDataBinder<TOwner>> setupBindings) {
			this.owner = owner;
			this.setupBindings = setupBindings;
			this.owner.DependencyPropertyChanged += (s, e) => {
				if(e.Property == SchedulerControl.ActiveViewProperty)
					SetSource(e.NewValue);
			};
			SetSource(SchedulerControl.GetActiveView(this.owner));
		}
		void SetSource(object source) {
			binder?.Dispose();
			if(source == null || setupBindings == null) return;
			binder = DataBinder.New(owner, source);
			setupBindings(source, binder);
		}
	}
}
