// Stand-in for the control suite's render content presenter context (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Core.Native {
	public class RenderRealContentPresenterContext : FrameworkRenderElementContext {
		public RenderRealContentPresenterContext(RenderRealContentPresenter factory) { }
		public FrameworkElement Control { get; }
	}
}
