// Stand-in for the control suite's scroll for drag controller (absent framework).
namespace DevExpress.Garsator.Layout.Core {
	public class ScrollForDragController {
	}
}
