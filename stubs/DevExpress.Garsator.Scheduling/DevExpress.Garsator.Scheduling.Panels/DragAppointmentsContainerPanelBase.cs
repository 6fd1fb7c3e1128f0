// Stand-in for the scheduler's base of panels that show drag previews of appointments (absent framework).
using System;
using System.Windows;

namespace DevExpress.Garsator.Scheduling.Panels {
	public abstract class DragAppointmentsContainerPanelBase<TChild> : ItemsContainerGridPanel<TChild> where TChild : FrameworkElement {
		protected DragAppointmentsContainerPanelBase(Func<object, ItemsContainerGridPanelData.Position> getPosition, ItemsContainerGridPanelData.IItemsSourceManager itemsSourceManager, Func<TChild> createChild) : base(getPosition, itemsSourceManager) { }
		protected static ItemsContainerGridPanelData.Position GetAllDayPosition(object item) { return default; }
		protected static ItemsContainerGridPanelData.Position GetMonthPosition(object item) { return default; }
		protected static ItemsContainerGridPanelData.Position GetTimelinePosition(object item) { return default; }
		protected static Visual.AllDayAppointmentDragControl CreateAllDayViewAppointmentDragControl() { return default; }
		protected static Visual.MonthAppointmentDragControl CreateMonthDragAppointmentControl() { return default; }
		protected static Visual.TimelineAppointmentDragControl CreateTimelineDragAppointmentControl() { return default; }
		protected override TChild CreateChildCore() { return default; }
		protected override void SetOpacity(TChild child, double value) { }
	}
}
