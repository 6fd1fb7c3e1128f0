// Stand-in for the control suite's drag-and-drop element helper (absent framework).
namespace DevExpress.Garsator.Core.Native {
	public class DragDropElementHelper {
		public bool IsDragging { get; }
	}
}
