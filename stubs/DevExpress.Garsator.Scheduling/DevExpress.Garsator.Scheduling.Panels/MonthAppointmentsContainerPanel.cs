// Stand-in for the scheduler's month appointments container panel, which the part's sources lack (absent framework).
using DevExpress.Garsator.Scheduling.Visual;

namespace DevExpress.Garsator.Scheduling.Panels {
	public class MonthAppointmentsContainerPanel : ItemsContainerGridPanel<MonthAppointmentControl> {
		public MonthAppointmentsContainerPanel(ItemsContainerGridPanelData.IItemsSourceManager itemsSourceManager) : base(default, itemsSourceManager) { }
		protected override MonthAppointmentControl CreateChildCore() { return default; }
		protected override void SetOpacity(MonthAppointmentControl child, double value) { }
	}
}
