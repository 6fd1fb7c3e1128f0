// Stand-in for the scheduler's month appointments container panel, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public class MonthAppointmentsContainerPanel {
	}
}
