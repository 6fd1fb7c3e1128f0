// Stand-in for the scheduler's CompleteAppointmentDragDrop event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class CompleteAppointmentDragDropEventArgs : RoutedEventArgs {
		public CompleteAppointmentDragDropEventArgs(object arg0) { }
		public bool Canceled { get; }
		public DragDropEffects Effects { get; set; }
	}
}
