// Stand-in for the scheduler's view visual data (absent framework).
using System.Collections.Generic;
using DevExpress.Garsator.Scheduling.Internal;

namespace DevExpress.Garsator.Scheduling.VisualData {
	public class ViewVisualData : IViewVisualData {
		public IEnumerable<AppointmentViewModel> AllAppointments { get; }
		public int ResourcesCount { get; }
		public void InvalidateDecorations() { }
		public void InvalidateAppointments() { }
		public void ClearCells() { }
		public void ProcessCells() { }
		public void ProcessCells(AppointmentItem appointment) { }
		public void SetFirstVisibleResourceIndex() { }
		public IEnumerable<ICellContainerViewModel> TryGetSelectedContainers() { return default; }
		public void CreateCells(SchedulerChangeActions actions) { }
		public void UpdateCellSelection(SchedulerChangeActions actions) { }
		public void UpdateButtons(SchedulerChangeActions actions) { }
		public void UpdateCurrentTime() { }
	}
}
