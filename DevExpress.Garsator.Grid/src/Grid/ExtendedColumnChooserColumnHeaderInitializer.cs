/*
 * When a visual initializer runs on an element that implements the extended column chooser header
 * interface, it refreshes that header's clone; any other element is ignored.
 */
using DevExpress.Garsator.Grid.Native;
using System.Windows;

namespace DevExpress.Garsator.Grid {
	public class ExtendedColumnChooserColumnHeaderInitializer : DataViewVisualInitializerBase {
		protected override void Execute(DataViewBase view, FrameworkElement element) {
			IExtendedColumnChooserColumnHeader header = element as IExtendedColumnChooserColumnHeader;
			if(header == null) return;
			header.UpdateClone();
		}
	}
}
