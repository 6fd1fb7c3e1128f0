// Stand-in for the scheduler's timeline appointments container panel, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public class TimelineAppointmentsContainerPanel {
	}
}
