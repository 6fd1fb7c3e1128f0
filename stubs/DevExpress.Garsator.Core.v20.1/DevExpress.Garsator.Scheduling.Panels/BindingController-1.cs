// Stand-in for the scheduler's binding controller, which the part's sources lack (absent framework).
using System;
using System.ComponentModel;

namespace DevExpress.Garsator.Scheduling.Panels {
	public class BindingController<T> {
		public BindingController(Action setup) { }
		public BindingController(Action setup, Action<PropertyChangedEventArgs> onViewModelPropertyChanged) { }
		public T ViewModel { get; set; }
	}
}
