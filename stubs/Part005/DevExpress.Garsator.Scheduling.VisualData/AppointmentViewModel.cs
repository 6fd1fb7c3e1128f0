// Stand-in for the scheduler's appointment view model, which the part's sources lack (absent framework).
using DevExpress.Mvvm;

namespace DevExpress.Garsator.Scheduling.VisualData {
	public class AppointmentViewModel {
		public AppointmentItem Appointment { get; }
		public DateTimeRange SelectableInterval { get; }
		public bool IsSelected { get; set; }
		public int FirstCellIndex { get; set; }
		public int LastCellIndex { get; set; }
		public int Column { get; set; }
		public double Row { get; set; }
		public double RowSpan { get; set; }
		public void InitSelectableInterval(DateTimeRange interval) { }
	}
}
