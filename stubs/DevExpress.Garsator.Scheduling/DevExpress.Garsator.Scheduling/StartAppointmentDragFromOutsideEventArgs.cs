// Stand-in for the scheduler's StartAppointmentDragFromOutside event data (absent framework).
using System.Windows;
using System.Collections.Generic;

namespace DevExpress.Garsator.Scheduling {
	/// <summary>
	/// Constructor arguments are ignored; properties start at their defaults.
	/// </summary>
	public class StartAppointmentDragFromOutsideEventArgs : RoutedEventArgs {
		public StartAppointmentDragFromOutsideEventArgs(object arg0, object arg1, object arg2, object arg3) { }
		public IDataObject Data { get; set; }
		public DragDropEffects AllowedEffects { get; set; }
		public DragDropEffects Effects { get; set; }
		public List<AppointmentItem> DragAppointments { get; set; }
	}
}
