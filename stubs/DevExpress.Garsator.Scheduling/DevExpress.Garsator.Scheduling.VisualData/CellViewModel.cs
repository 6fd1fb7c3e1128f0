// Stand-in for the scheduler's cell view model, which the part's sources lack (absent framework).
using DevExpress.Mvvm;

namespace DevExpress.Garsator.Scheduling.VisualData {
	public class CellViewModel {
		public DateTimeRange Interval { get; }
		public ResourceItem Resource { get; }
		public bool IsSelected { get; set; }
		public AppointmentInplaceEditorViewModel EditorViewModel { get; set; }
    }
}
