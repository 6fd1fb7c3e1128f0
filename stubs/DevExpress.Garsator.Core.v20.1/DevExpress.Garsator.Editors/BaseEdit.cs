// Stand-in for the control suite's editor base (absent framework).
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Editors {
	public class BaseEdit : Control {
		public static DependencyObject GetOwnerEdit(DependencyObject d) { return default; }
		public bool IsReadOnly { get; }
	}
}
