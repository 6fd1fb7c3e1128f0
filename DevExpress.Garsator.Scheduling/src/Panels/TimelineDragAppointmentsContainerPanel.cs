/*
 * Drag-appointment container for the timeline. GetTimelinePosition places each item,
 * CreateTimelineDragAppointmentControl builds its control, and ColumnsCount defaults to 1.0.
 * Without arguments the panel is built with a null items source manager.
 */
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.Visual;
namespace DevExpress.Garsator.Scheduling.Panels {
	public class TimelineDragAppointmentsContainerPanel : DragAppointmentsContainerPanelBase<TimelineAppointmentDragControl> {
		static TimelineDragAppointmentsContainerPanel() {
			DependencyPropertyRegistrator<TimelineDragAppointmentsContainerPanel>.New().OverrideMetadata(ColumnsCountProperty, 1.0);
		}
		public TimelineDragAppointmentsContainerPanel() : this(null) { }
		public TimelineDragAppointmentsContainerPanel(ItemsContainerGridPanelData.IItemsSourceManager itemsSourceManager) : base(GetTimelinePosition, itemsSourceManager, CreateTimelineDragAppointmentControl) { }
	}
}
