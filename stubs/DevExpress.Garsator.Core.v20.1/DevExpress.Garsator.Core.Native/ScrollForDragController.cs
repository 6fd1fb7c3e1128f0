// Stand-in for the control suite's scroll for drag controller (absent framework).
namespace DevExpress.Garsator.Core.Native {
	public class ScrollForDragController {
	}
}
