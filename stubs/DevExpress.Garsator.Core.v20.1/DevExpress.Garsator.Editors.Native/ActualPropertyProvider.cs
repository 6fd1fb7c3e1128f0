// Stand-in for the control suite's editor property provider (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Editors.Native {
	public class ActualPropertyProvider {
		public static ActualPropertyProvider GetProperties(DependencyObject element) { return default; }
	}
}
