// Stand-in for the scheduler's in-place editor controller (absent framework).
using DevExpress.Garsator.Scheduling.VisualData;
namespace DevExpress.Garsator.Scheduling {
	/// <summary>
	/// Every member is empty; InplaceEditorViewModel is never set.
	/// </summary>
	public class InplaceEditorController {
		public InplaceEditorController(SchedulerControl scheduler) { }
		public AppointmentInplaceEditorViewModel InplaceEditorViewModel { get; }
		public void ShowOnExistingAppointment(AppointmentItem appointment) { }
		public void CommitIfOpened() { }
		public void Close() { }
		public void ShowOnCell(CellViewModel cell) { }
		public void ShowOnNewAppointment() { }
    }
}
