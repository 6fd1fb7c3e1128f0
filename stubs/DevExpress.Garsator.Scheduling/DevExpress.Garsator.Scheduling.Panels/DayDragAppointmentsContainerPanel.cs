// Stand-in for the scheduler's day drag preview container panel, which the part's sources lack (absent framework).
using DevExpress.Garsator.Scheduling.Visual;

namespace DevExpress.Garsator.Scheduling.Panels {
	public class DayDragAppointmentsContainerPanel : DragAppointmentsContainerPanelBase<DayAppointmentDragControl> {
		public DayDragAppointmentsContainerPanel(ItemsContainerGridPanelData.IItemsSourceManager itemsSourceManager) : base(default, itemsSourceManager, default) { }
	}
}
