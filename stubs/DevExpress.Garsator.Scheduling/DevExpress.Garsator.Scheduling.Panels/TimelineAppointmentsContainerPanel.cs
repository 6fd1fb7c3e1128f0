// Stand-in for the scheduler's timeline appointments container panel, which the part's sources lack (absent framework).
using DevExpress.Garsator.Scheduling.Visual;

namespace DevExpress.Garsator.Scheduling.Panels {
	public class TimelineAppointmentsContainerPanel : ItemsContainerGridPanel<TimelineAppointmentControl> {
		public TimelineAppointmentsContainerPanel(ItemsContainerGridPanelData.IItemsSourceManager itemsSourceManager) : base(default, itemsSourceManager) { }
		protected override TimelineAppointmentControl CreateChildCore() { return default; }
		protected override void SetOpacity(TimelineAppointmentControl child, double value) { }
	}
}
