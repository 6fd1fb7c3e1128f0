// Stand-in for the control suite's render element context (absent framework).
namespace DevExpress.Garsator.Core.Native {
	public class FrameworkRenderElementContext {
	}
}
