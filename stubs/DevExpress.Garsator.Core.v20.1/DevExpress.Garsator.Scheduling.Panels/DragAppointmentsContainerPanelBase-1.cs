// Stand-in for the scheduler's drag appointments container panel base, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public class DragAppointmentsContainerPanelBase<T> {
	}
}
