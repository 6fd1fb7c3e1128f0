// Stand-in for the scheduler's appointment view model, which the part's sources lack (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Scheduling.VisualData {
	public class AppointmentViewModel {
		public AppointmentItem Appointment { get; }
		public AppointmentLabelItem Label { get; }
		public AppointmentStatusItem Status { get; }
		public ResourceItem Resource { get; }
		public bool IsEditing { get; set; }
		public double StatusSize { get; }
		public double StatusOffset { get; }
		public DragDropEffects DragDropEffects { get; }
	}
}
