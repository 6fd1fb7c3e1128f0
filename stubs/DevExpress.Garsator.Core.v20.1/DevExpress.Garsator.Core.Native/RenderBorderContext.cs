// Stand-in for the control suite's render border context (absent framework).
namespace DevExpress.Garsator.Core.Native {
	public class RenderBorderContext : FrameworkRenderElementContext {
	}
}
