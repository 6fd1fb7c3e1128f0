// Stand-in for the scheduler's all-day appointments container panel, which the part's sources lack (absent framework).
using DevExpress.Garsator.Scheduling.Visual;

namespace DevExpress.Garsator.Scheduling.Panels {
	public class AllDayAppointmentsContainerPanel : ItemsContainerGridPanel<AllDayAppointmentControl> {
		public AllDayAppointmentsContainerPanel(ItemsContainerGridPanelData.IItemsSourceManager itemsSourceManager) : base(default, itemsSourceManager) { }
		protected override AllDayAppointmentControl CreateChildCore() { return default; }
		protected override void SetOpacity(AllDayAppointmentControl child, double value) { }
	}
}
