// Stand-in for the scheduler's cell view model, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.VisualData {
	public class CellViewModel {
		public bool IsSelected { get; set; }
		public AppointmentInplaceEditorViewModel EditorViewModel { get; set; }
	}
}
