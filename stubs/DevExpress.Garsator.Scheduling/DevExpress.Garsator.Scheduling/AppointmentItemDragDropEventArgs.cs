// Stand-in for the scheduler's AppointmentItemDragDrop event data (absent framework).
using System.Windows;
using System.Collections.Generic;
using DevExpress.Garsator.Scheduling.Internal;

namespace DevExpress.Garsator.Scheduling {
	/// <summary>
	/// All five constructor arguments are ignored here, and ViewModels always returns null, unlike
	/// the scheduler, which supplies the view models of the appointments being dragged.
	/// </summary>
	public class AppointmentItemDragDropEventArgs : RoutedEventArgs {
		public AppointmentItemDragDropEventArgs(object arg0, object arg1, object arg2, object arg3, object arg4) { }
		public bool Allow { get; set; }
		public IEnumerable<AppointmentDragResizeViewModel> ViewModels { get; }
	}
}
