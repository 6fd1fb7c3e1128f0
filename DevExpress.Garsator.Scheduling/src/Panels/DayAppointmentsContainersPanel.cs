/*
 * Hosts day-view appointment containers, one DayAppointmentsContainerPanel built on each items
 * source manager. Unlike the all-day, month and timeline variants, it keeps the base defaults for
 * column count and scroll aggregation.
 */
using DevExpress.Garsator.Scheduling.Visual;
namespace DevExpress.Garsator.Scheduling.Panels {
	public class DayAppointmentsContainersPanel : AppointmentsContainersPanelBase<DayAppointmentsContainerPanel, DayAppointmentControl> {
		public DayAppointmentsContainersPanel() : base(GetAppointmentsInitializer()) { }
		protected override DayAppointmentsContainerPanel CreateChildCore(ItemsContainerGridPanelData.IItemsSourceManager itemsSourceManager) {
			var element = new DayAppointmentsContainerPanel(itemsSourceManager);
			return element;
		}
	}
}
