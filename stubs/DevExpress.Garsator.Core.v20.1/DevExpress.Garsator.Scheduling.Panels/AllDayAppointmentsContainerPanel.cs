// Stand-in for the scheduler's all day appointments container panel, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public class AllDayAppointmentsContainerPanel {
	}
}
