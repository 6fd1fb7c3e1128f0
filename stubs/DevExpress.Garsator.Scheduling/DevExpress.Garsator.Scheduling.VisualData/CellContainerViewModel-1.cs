// Stand-in for the scheduler's generic cell container view model, which the part's sources lack (absent framework).
using System.Collections.Generic;

namespace DevExpress.Garsator.Scheduling.VisualData {
	public class CellContainerViewModel<TCell> {
		public IEnumerable<AppointmentViewModel> Appointments { get; }
		public IEnumerable<AppointmentViewModel> DragAppointments { get; }
		public IList<TCell> Cells { get; }
		public object CellSelection { get; }
		public int AppointmentsViewport { get; }
	}
}
