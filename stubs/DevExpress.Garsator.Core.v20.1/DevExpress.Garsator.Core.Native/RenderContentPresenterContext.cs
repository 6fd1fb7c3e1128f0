// Stand-in for the control suite's render content presenter context (absent framework).
namespace DevExpress.Garsator.Core.Native {
	public class RenderContentPresenterContext : FrameworkRenderElementContext {
	}
}
