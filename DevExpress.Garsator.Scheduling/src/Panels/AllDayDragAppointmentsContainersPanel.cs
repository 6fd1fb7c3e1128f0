/*
 * Hosts the all-day drag-appointment containers. The base starts from the drag-appointments
 * initializer rather than the plain appointments one, and each child wraps the items source
 * manager that the base supplies. ItemContainerColumnsCount defaults to 1.0 here, and the panel
 * builds its own ScrollPanelAggregatorManager, created with true.
 */
using System.Windows;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.VisualData;
using DevExpress.Garsator.Scheduling.Visual;
namespace DevExpress.Garsator.Scheduling.Panels {
	public class AllDayDragAppointmentsContainersPanel : AppointmentsContainersPanelBase<AllDayDragAppointmentsContainerPanel, AllDayAppointmentDragControl> {
		static AllDayDragAppointmentsContainersPanel() {
			DependencyPropertyRegistrator<AllDayDragAppointmentsContainersPanel>.New().OverrideMetadata(ItemContainerColumnsCountProperty, 1.0);
		}
		public AllDayDragAppointmentsContainersPanel() : base(GetDragAppointmentsInitializer()) { }
		protected override AllDayDragAppointmentsContainerPanel CreateChildCore(ItemsContainerGridPanelData.IItemsSourceManager itemsSourceManager) {
			var element = new AllDayDragAppointmentsContainerPanel(itemsSourceManager);
			return element;
		}
		protected override ScrollPanelAggregatorManager CreateScrollPanelAggregatorManager() {
			return new ScrollPanelAggregatorManager(true);
		}
	}
}
