// Stand-in for the control suite's render content presenter template element (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Core.Native {
	public class RenderRealContentPresenter {
		public bool RecognizesAccessKey { get; set; }
		protected virtual FrameworkRenderElementContext CreateContextInstance() { return default; }
		protected virtual FrameworkElement CreateFrameworkElement(FrameworkRenderElementContext context) { return default; }
	}
}
