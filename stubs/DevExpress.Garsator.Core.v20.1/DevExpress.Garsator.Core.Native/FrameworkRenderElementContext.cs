// Stand-in for the control suite's render element context (absent framework).
using System.Windows;

namespace DevExpress.Garsator.Core.Native {
	public class FrameworkRenderElementContext {
		public Visibility Visibility { get; set; }
		public double? Opacity { get; set; }
		public double Width { get; set; }
		public double Height { get; set; }
		public Thickness Margin { get; set; }
		public VerticalAlignment VerticalAlignment { get; set; }
		public HorizontalAlignment HorizontalAlignment { get; set; }
		public bool IsMouseOverCore { get; }
	}
}
