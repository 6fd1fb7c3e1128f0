// Stand-in for the scheduler's GiveAppointmentDragFeedback event data (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	public class GiveAppointmentDragFeedbackEventArgs : RoutedEventArgs {
		public GiveAppointmentDragFeedbackEventArgs(object arg0, object arg1, object arg2, object arg3) { }
		public bool UseDefaultCursors { get; set; }
	}
}
