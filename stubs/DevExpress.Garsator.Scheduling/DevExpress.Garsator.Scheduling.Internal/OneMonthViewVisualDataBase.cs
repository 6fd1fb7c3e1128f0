// Stand-in for the scheduler's one-month view visual data base, which the part's sources lack (absent framework).
using System.Collections.Generic;
using DevExpress.Garsator.Scheduling.VisualData;

namespace DevExpress.Garsator.Scheduling.Internal {
	public class OneMonthViewVisualDataBase : IViewVisualData {
		public IEnumerable<AppointmentViewModel> AllAppointments { get; }
		public void InvalidateDecorations() { }
	}
}
