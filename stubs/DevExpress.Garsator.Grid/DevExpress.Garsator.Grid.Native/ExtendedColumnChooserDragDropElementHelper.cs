// Stand-in for the control suite's column chooser drag-drop helper (absent framework).
namespace DevExpress.Garsator.Grid.Native {
	public class ExtendedColumnChooserDragDropElementHelper : DevExpress.Garsator.Core.Native.DragDropElementHelper {
		public ExtendedColumnChooserDragDropElementHelper(BaseGridHeader header, bool isRelativeToView) { }
	}
}
