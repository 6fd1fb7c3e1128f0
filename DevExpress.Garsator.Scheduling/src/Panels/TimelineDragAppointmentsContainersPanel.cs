/*
 * Hosts timeline drag-appointment containers, and the base starts from the drag-appointments
 * initializer. Each items source manager the base supplies is wrapped in a new
 * TimelineDragAppointmentsContainerPanel. For this type ItemContainerColumnsCount defaults to 1.0,
 * and its ScrollPanelAggregatorManager is created with true.
 */
using System.Windows;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.Visual;
using DevExpress.Garsator.Scheduling.VisualData;
namespace DevExpress.Garsator.Scheduling.Panels {
	public class TimelineDragAppointmentsContainersPanel : AppointmentsContainersPanelBase<TimelineDragAppointmentsContainerPanel, TimelineAppointmentDragControl> {
		static TimelineDragAppointmentsContainersPanel() {
			DependencyPropertyRegistrator<TimelineDragAppointmentsContainersPanel>.New().OverrideMetadata(ItemContainerColumnsCountProperty, 1.0);
		}
		public TimelineDragAppointmentsContainersPanel() : base(GetDragAppointmentsInitializer()) { }
		protected override TimelineDragAppointmentsContainerPanel CreateChildCore(ItemsContainerGridPanelData.IItemsSourceManager itemsSourceManager) {
			var element = new TimelineDragAppointmentsContainerPanel(itemsSourceManager);
			return element;
		}
		protected override ScrollPanelAggregatorManager CreateScrollPanelAggregatorManager() {
			return new ScrollPanelAggregatorManager(true);
		}
	}
}
