// Stand-in for the scheduler's binding controller, which the part's sources lack (absent framework).
using System;

namespace DevExpress.Garsator.Scheduling.Panels {
	public class BindingController<T> {
		public BindingController(Action setup) { }
		public T ViewModel { get; set; }
	}
}
