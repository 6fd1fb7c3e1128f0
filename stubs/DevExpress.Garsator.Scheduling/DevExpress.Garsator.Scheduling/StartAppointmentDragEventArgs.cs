// Stand-in for the scheduler's StartAppointmentDrag event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class StartAppointmentDragEventArgs : RoutedEventArgs {
		public StartAppointmentDragEventArgs(object arg0, object arg1) { }
		public bool Cancel { get; set; }
		public IDataObject Data { get; set; }
		public DragDropEffects AllowedEffects { get; set; }
	}
}
