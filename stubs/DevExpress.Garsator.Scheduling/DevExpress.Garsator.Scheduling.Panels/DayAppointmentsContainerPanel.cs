// Stand-in for the scheduler's day appointments container panel, which the part's sources lack (absent framework).
using DevExpress.Garsator.Scheduling.Visual;

namespace DevExpress.Garsator.Scheduling.Panels {
	public class DayAppointmentsContainerPanel : ItemsContainerGridPanel<DayAppointmentControl> {
		public DayAppointmentsContainerPanel(ItemsContainerGridPanelData.IItemsSourceManager itemsSourceManager) : base(default, itemsSourceManager) { }
		protected override DayAppointmentControl CreateChildCore() { return default; }
		protected override void SetOpacity(DayAppointmentControl child, double value) { }
	}
}
