/*
 * Drag-appointment container for the month view. The base places items with GetMonthPosition and
 * builds their controls with CreateMonthDragAppointmentControl, and ColumnsCount defaults to 1.0.
 * The parameterless constructor passes a null items source manager.
 */
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Scheduling.Visual;
namespace DevExpress.Garsator.Scheduling.Panels {
	public class MonthDragAppointmentsContainerPanel : DragAppointmentsContainerPanelBase<MonthAppointmentDragControl> {
		static MonthDragAppointmentsContainerPanel() {
			DependencyPropertyRegistrator<MonthDragAppointmentsContainerPanel>.New().OverrideMetadata(ColumnsCountProperty, 1.0);
		}
		public MonthDragAppointmentsContainerPanel() : this(null) {}
		public MonthDragAppointmentsContainerPanel(ItemsContainerGridPanelData.IItemsSourceManager itemsSourceManager) : base(GetMonthPosition, itemsSourceManager, CreateMonthDragAppointmentControl) {}
	}
}
