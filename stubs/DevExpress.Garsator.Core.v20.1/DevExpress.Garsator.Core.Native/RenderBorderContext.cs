// Stand-in for the control suite's render border context (absent framework).
using System.Windows;
using System.Windows.Media;

namespace DevExpress.Garsator.Core.Native {
	public class RenderBorderContext : FrameworkRenderElementContext {
		public Brush Background { get; set; }
		public Brush BorderBrush { get; set; }
		public Thickness BorderThickness { get; set; }
	}
}
