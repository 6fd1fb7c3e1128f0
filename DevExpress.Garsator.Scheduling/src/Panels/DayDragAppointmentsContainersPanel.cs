/*
 * Hosts day-view drag-appointment containers. Each DayDragAppointmentsContainerPanel gets the
 * base's items source manager, and the base starts from the drag-appointments initializer. Column
 * count and scroll aggregator are not overridden, so the base defaults apply.
 */
using System.Windows;
using DevExpress.Garsator.Scheduling.VisualData;
using DevExpress.Garsator.Scheduling.Visual;
namespace DevExpress.Garsator.Scheduling.Panels {
	public class DayDragAppointmentsContainersPanel : AppointmentsContainersPanelBase<DayDragAppointmentsContainerPanel, DayAppointmentDragControl> {
		public DayDragAppointmentsContainersPanel()
			: base(GetDragAppointmentsInitializer()) {
		}
		protected override DayDragAppointmentsContainerPanel CreateChildCore(ItemsContainerGridPanelData.IItemsSourceManager itemsSourceManager) {
			var dayAppointmentsContainerPanel = new DayDragAppointmentsContainerPanel(itemsSourceManager);
			return dayAppointmentsContainerPanel;
		}
	}
}
