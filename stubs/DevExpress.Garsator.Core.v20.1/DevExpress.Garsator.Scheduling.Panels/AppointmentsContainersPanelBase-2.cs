// Stand-in for the scheduler's appointments containers panel base, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public class AppointmentsContainersPanelBase<T1,T2> {
	}
}
