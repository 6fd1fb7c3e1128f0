// Stand-in for the control suite's framework render element context (absent framework).
namespace DevExpress.Garsator.Core.Native {
	public class FrameworkRenderElementContext {
	}
}
