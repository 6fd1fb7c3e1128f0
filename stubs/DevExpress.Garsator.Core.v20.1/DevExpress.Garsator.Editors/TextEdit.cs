// Stand-in for the control suite's text editor (absent framework).
using System.Windows.Controls;

namespace DevExpress.Garsator.Editors {
	public class TextEdit : Control {
		public int CaretIndex { get; set; }
		public string Text { get; set; }
	}
}
