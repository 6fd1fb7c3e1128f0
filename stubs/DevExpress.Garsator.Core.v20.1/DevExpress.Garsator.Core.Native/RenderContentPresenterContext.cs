// Stand-in for the control suite's render content presenter context (absent framework).
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Core.Native {
	public class RenderContentPresenterContext : FrameworkRenderElementContext {
		public object Content { get; set; }
		public DataTemplate ContentTemplate { get; set; }
		public DataTemplateSelector ContentTemplateSelector { get; set; }
	}
}
