/*
 * Drag-appointment container for the all-day area. The base places items with GetAllDayPosition
 * and builds their controls with CreateAllDayViewAppointmentDragControl. ColumnsCount defaults to
 * 1.0 for this type.
 */
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.Visual;
namespace DevExpress.Garsator.Scheduling.Panels {
	public class AllDayDragAppointmentsContainerPanel : DragAppointmentsContainerPanelBase<AllDayAppointmentDragControl> {
		static AllDayDragAppointmentsContainerPanel() {
			DependencyPropertyRegistrator<AllDayDragAppointmentsContainerPanel>.New().OverrideMetadata(ColumnsCountProperty, 1.0);
		}
		public AllDayDragAppointmentsContainerPanel() : this(null) {}
		public AllDayDragAppointmentsContainerPanel(ItemsContainerGridPanelData.IItemsSourceManager itemsSourceManager) : base(GetAllDayPosition, itemsSourceManager, CreateAllDayViewAppointmentDragControl) { }
	}
}
