// Stand-in for the control suite's scroll-on-drag controller (absent framework).
namespace DevExpress.Garsator.Layout.Core {
	public class ScrollForDragController {
	}
}
