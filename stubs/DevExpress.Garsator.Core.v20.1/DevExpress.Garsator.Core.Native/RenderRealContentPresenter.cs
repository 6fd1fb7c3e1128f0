// Stand-in for the control suite's render real content presenter (absent framework).
namespace DevExpress.Garsator.Core.Native {
	public class RenderRealContentPresenter {
	}
}
