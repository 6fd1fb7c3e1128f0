// Stand-in for the control suite's editor settings base (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Editors.Settings {
	public abstract class BaseEditSettings : DependencyObject {
	}
}
