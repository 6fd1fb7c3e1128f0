// Stand-in for the scheduler's list view visual data base (absent framework).
using System.Collections.Generic;

namespace DevExpress.Garsator.Scheduling.VisualData {
	public class ListViewVisualDataBase : IViewVisualData {
		public IEnumerable<AppointmentViewModel> AllAppointments { get; }
		public void InvalidateDecorations() { }
		public void MakeAppointmentVisible(AppointmentItem appointment) { }
		public void InvalidateAppointments() { }
		public void UpdateAppointments() { }
	}
}
