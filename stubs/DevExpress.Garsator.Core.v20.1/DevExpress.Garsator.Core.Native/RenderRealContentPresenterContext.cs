// Stand-in for the control suite's render real content presenter context (absent framework).
namespace DevExpress.Garsator.Core.Native {
	public class RenderRealContentPresenterContext {
	}
}
