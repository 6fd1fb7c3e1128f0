// Stand-in for the scheduler's appointment in-place editor view model, which the part's sources lack (absent framework).
using System.Windows.Input;
using DevExpress.Garsator.Core;

namespace DevExpress.Garsator.Scheduling {
	public class AppointmentInplaceEditorViewModel {
		public ICommand CommitCommand { get; }
		public ICommand RollbackCommand { get; }
		public ICommand CloseCommand { get; }
		public bool IsActive { get; }
		public AppointmentItem Appointment { get; }
		public event ValueChangedEventHandler<bool> IsActiveChanged;
		public string Subject { get; set; }
    }
}
