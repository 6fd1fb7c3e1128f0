// Stand-in for the control suite's column chooser header drag element (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Grid.Native {
	public class ExtendedColumnChooserHeaderDragElement : DevExpress.Garsator.Core.IDragElement {
		public ExtendedColumnChooserHeaderDragElement(BaseGridHeader header, Point offset) { }
	}
}
