// Stand-in for the control suite's view visual initializer base (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Grid.Native {
	public abstract class DataViewVisualInitializerBase {
		protected abstract void Execute(DataViewBase view, FrameworkElement element);
	}
}
